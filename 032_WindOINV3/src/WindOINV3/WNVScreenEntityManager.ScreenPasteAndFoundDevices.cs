/*
 * Pastes screens copied to the clipboard back into the project under free screen numbers, and
 * scans screens, components, data tables and MQTT settings for device references. Pasting reads a
 * screen list from the "SCREEN_FORMAT" clipboard entry and a side file that records the copying
 * process. It gives base and popup screens free numbers from GetUnusedScreenNumbers, then
 * rebuilds, paints and saves each screen. The device scan walks from screens to components, from
 * groups to their children, and from parts to their CDC data, handing each device property found
 * by reflection to GetFoundDeviceDictInCDCByPropertyInfo; each level ORs the hit flag upward and
 * stops early when FindExitMode is set. Smaller helpers format screen tab text, map screen types
 * to and from localized names, and save or flag a screen depending on whether it is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections;
using System.Linq;

using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Drawing;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Serialization;
using WindOINV3.ProjectDB;
using System.Reflection;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using WindLDR.ScriptManager.Interfaces;
using IScript = WindLDR.ScriptManager.Interfaces.IScript;
using GartaVan.MQTT;
using GartaVan.MQTT.DataClasses;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using GartaVan.NV4Device;


namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region ' Public Properties '
        /// <summary>
        /// Paste the content of clipboard, and return true if at least one screen has been copied, otherwise return false
        /// </summary>
        /// <returns></returns>
        public bool PasteScreensFromClipboard(string errorMessageCannotCopyScreens, string errorMessageTitle, ref List<ScreenPropertyComponent> listScreen)
        {
            // Stays false until a screen has been fully saved, so a run that stops at an exhausted
            // number list, or on an exception, still returns true if earlier screens were pasted.
            bool resault = false;
            DataForClipboard dataFromClipboard = null;
            // The screen list is read only when the custom format is present; without it
            // dataFromClipboard stays null and nothing is pasted.
            if (Clipboard.ContainsData("SCREEN_FORMAT"))
            {
                // The caller's list is replaced here through ref, before the process check, so it
                // holds the clipboard contents even when the paste is later refused.
                listScreen = (List<ScreenPropertyComponent>)Clipboard.GetData("SCREEN_FORMAT");
                try
                {
                    // Only SerializationException is absorbed; it leaves dataFromClipboard null,
                    // which makes the whole call a no-op that returns false.
                    dataFromClipboard = Helper.BinaryDeserializer<DataForClipboard>(Helper.GetCopyPasteFullPathWithoutCDC());
                }
                catch (SerializationException)
                {
                    //클립보드 포맷은 달라진게 없는데 내용물 구조만 달라진 경우.
                }
            }
            // The paste goes ahead only when the side file was written by this same running
            // process, compared by process ID; data from another instance is ignored.
            if (dataFromClipboard != null && dataFromClipboard.ProcessID == Process.GetCurrentProcess().Id)
            {
                // A null or empty list also returns false, without releasing any event handlers.
                if (listScreen != null && listScreen.Count > 0)
                {
                    try
                    {
                        WorkSpaceScreenList.ReleaseEventHandlers();    // 윈도우 폼을 새로생성하는 작업(WNVScreenEntityManager.Default.VisibleScreenListView(true);) 으로 인해 이벤트 핸들러 해제. 작업 완료 후 다시 추가함.
                        // Base screens are numbered from 1 upward, taking the lowest numbers that
                        // no existing base screen uses.
                        int basicScreensCount = listScreen.Where(screen => screen.Type == "Base Screen").ToList().Count();
                        List<int> copiedbasicScreenNumber = GetUnusedScreenNumbers("Base Screen", basicScreensCount, 1);
                        int normalPopupScreensCount = listScreen.Where(screen => Helper.IsNormalPopupScreen(screen)).ToList().Count();
                        List<int> copiedNormalPopupScreenNumber = new List<int>();
                        foreach (ScreenPropertyComponent screen in listScreen)
                        {
                            // Collects the original numbers of the copied normal popup screens. The popup
                            // overload uses them to decide when to jump its search to 3001.
                            if (Helper.IsNormalPopupScreen(screen))
                                copiedNormalPopupScreenNumber.Add(screen.Number);
                        }
                        // Normal popups use the overload that starts at 1 but can skip ahead to
                        // 3001, depending on the copied numbers.
                        List<int> copiedNormalPopupScreenNumberSorted = GetUnusedScreenNumbers("Popup Screen", normalPopupScreensCount, copiedNormalPopupScreenNumber);
                        int passwordPopupScreensCount = listScreen.Where(screen => Helper.IsPasswordInputScreen(screen)).ToList().Count();
                        // Password input popups draw from the fixed range 3026 to 3033; the upper
                        // bound comes from the isPasswordInputScreen flag.
                        List<int> copiedpasswordPopupScreenNumber = GetUnusedScreenNumbers("Popup Screen", passwordPopupScreensCount, 3026, true);
                        // A copy of the project setting CDC and the current symbol table are
                        // installed on the serialization manager before any SaveScreen call in the
                        // loop below.
                        ProjectSettingCDC projectsetting = new ProjectSettingCDC(WNVManager.Default.projectSettingCDC);
                        SerializationManager.Default.ProjectSettingCDC = projectsetting;
                        SerializationManager.Default.SymbolTable = WNVManager.Default.NV3SymbolTable;

                        // Sorting by original number before assigning hands out each type's free
                        // numbers in the same order as the originals, e.g. copied base screens 7
                        // and 4 with free numbers [2, 5] become 4→2 and 7→5.
                        listScreen = listScreen.OrderBy(r=>r.Number).ToList();

                        foreach (WindOINV3.Data.DataObjects.Screen.ScreenPropertyComponent screen in listScreen)
                        {
                            // Screens whose type is neither base nor popup keep their original
                            // number.
                            if (screen.Type == "Base Screen")
                            {
                                // Running out of free numbers shows the error once and ends the
                                // whole loop, so all later screens of every type are skipped;
                                // screens already pasted stay pasted.
                                if (copiedbasicScreenNumber.Count == 0)
                                {
                                    MessageBox.Show(errorMessageCannotCopyScreens, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                                // Taking and removing index 0 uses up the free numbers in
                                // ascending order.
                                screen.Number = copiedbasicScreenNumber[0];
                                copiedbasicScreenNumber.RemoveAt(0);
                            }
                            else if (screen.Type == "Popup Screen")
                            {
                                // Password input screens are tested first; any other popup falls
                                // through to the normal-popup numbers.
                                if (Helper.IsPasswordInputScreen(screen))
                                {
                                    if (copiedpasswordPopupScreenNumber.Count == 0)
                                    {
                                        MessageBox.Show(errorMessageCannotCopyScreens, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                    screen.Number = copiedpasswordPopupScreenNumber[0];
                                    copiedpasswordPopupScreenNumber.RemoveAt(0);
                                }
                                else
                                {
                                    if (copiedNormalPopupScreenNumberSorted.Count == 0)
                                    {
                                        MessageBox.Show(errorMessageCannotCopyScreens, errorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                    screen.Number = copiedNormalPopupScreenNumberSorted[0];
                                    copiedNormalPopupScreenNumberSorted.RemoveAt(0);
                                }
                            }
                            
                            // The file path is computed only after the new number has been set on
                            // the screen.
                            screen.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(screen, "");

                            // CreateScreen is called with all three flags false and its result
                            // taken as a DrawScreen, whose type dictionary and component info are
                            // set up before drawing.
                            DrawScreen drawScreen = WNVScreenEntityManager.Default.CreateScreen(screen, false, false, false) as DrawScreen;
                            InitComponentTypeToEntityIdDictionary(drawScreen);
                            
                            // Each pasted component is prepared against the newly created
                            // DrawScreen through SetInfoForCopyComponent.
                            foreach (IComponent com in screen.ComponentsCollection)
                            {
                                WNVScreenEntityManager.Default.SetInfoForCopyComponent(com, drawScreen);
                            }

                            // After we paste the copied device components, we need to update the screen components so that
                            // the component data table is up to date.
                            drawScreen.Update(screen.ComponentList);
                            // Painting goes through a Graphics created on the draw site, which the
                            // using block disposes as soon as painting ends.
                            using (var graphics = drawScreen.DrawSite.CreateGraphics())
                            {
                                drawScreen.Components.Paint(graphics);
                            }

                            // The screen is written out and marked modified only after it has been
                            // drawn; an exception in any of these steps skips the rest of the loop
                            // and is logged below.
                            SerializationManager.Default.SaveScreen(screen);
                            screen.IsModified = true;

                            resault = true;
                        }

                        // Navigation buttons are refreshed once after the loop, whether it
                        // completed or stopped at a break.
                        WNVScreenEntityManager.Default.MainForm.EnableDisableNextPreviousScreenButtons();
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged rather than rethrown, so the method returns
                        // whatever resault held when the failure occurred.
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                    }
                    finally
                    {
                        WorkSpaceScreenList.AddEventHandlers();    // 윈도우 폼을 새로생성하는 작업(WNVScreenEntityManager.Default.VisibleScreenListView(true);) 으로 인해 이벤트 핸들러 해제. 작업 완료 후 다시 추가함.
                        // The screen list view is refreshed in finally, so it shows any screens
                        // pasted before a break or exception.
                        WorkSpaceScreenList.RefreshScreenListView(ScreenList, new System.EventArgs());
                    }
                }
            }
            return resault;
        }

        /// <summary>
        /// Returns up to count free numbers in ascending order, starting at startScreenNumber. It
        /// walks candidate numbers alongside the sorted existing screen numbers like a merge: a
        /// candidate below the next existing number is free, and an equal one advances the pointer.
        /// Example: existing 1, 2, 5, start 1, count 3 gives [3, 4, 6]. The list is shorter than
        /// count when the range runs out; a zero or negative count, or a type other than base or
        /// popup, gives an empty list.
        /// </summary>
        public List<int> GetUnusedScreenNumbers(string screenType, int count, int startScreenNumber, bool isPasswordInputScreen = false)
        {
            List<int> listScreenNumber = new List<int>();
            if (count > 0)
            {
                int maxScreenNumber;
                if (isPasswordInputScreen == true)
                {
                    // Password input screens have a fixed ceiling of 3033 instead of the
                    // configured maximum for the type.
                    maxScreenNumber = 3033;
                }
                else
                {
                    maxScreenNumber = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens(screenType);
                }
                List<IDrawScreen> currentScreenList = null;

                if (screenType == "Base Screen")
                {
                    // Existing screens are sorted by number so the single counter in the loop
                    // below can step through them in step with i.
                    currentScreenList = ScreenList.List.Where(screen => screen.GetComponent().Type == screenType).OrderBy(screen => screen.GetComponent().Number).ToList();
                }
                else if (screenType == "Popup Screen")
                {
                    if (isPasswordInputScreen == true)
                    {
                        // Popups are split by kind, so password popups are checked only against
                        // existing password popups, and normal popups only against normal ones.
                        currentScreenList = ScreenList.List.Where(screen => (screen.GetComponent().Type == screenType && Helper.IsPasswordInputScreen(screen.GetComponent()))).OrderBy(screen => screen.GetComponent().Number).ToList();
                    }
                    else
                    {
                        currentScreenList = ScreenList.List.Where(screen => (screen.GetComponent().Type == screenType && Helper.IsNormalPopupScreen(screen.GetComponent()))).OrderBy(screen => screen.GetComponent().Number).ToList();
                    }
                }

                if (currentScreenList != null)
                {
                    int counter = 0;
                    for (int i = startScreenNumber; i <= maxScreenNumber; i++)
                    {
                        // Candidate i is free when the next existing number is greater, or when
                        // all existing numbers have been passed; otherwise i counts as taken and
                        // only the counter moves on, while the loop advances i.
                        if ((currentScreenList.Count >= counter + 1 && currentScreenList[counter].GetComponent().Number > i) || currentScreenList.Count < counter + 1)
                        {
                            listScreenNumber.Add(i);
                        }
                        else
                        {
                            counter++;
                        }
                        // Stops as soon as enough numbers are collected, so the loop need not
                        // reach maxScreenNumber.
                        if (listScreenNumber.Count == count) break;
                    }
                }
            }
            return listScreenNumber;
        }

        /// <summary>
        /// Like the other overload, but the search starts at 1 and can jump once to 3001: when the
        /// next copied number still to be placed is at least 3001 and the candidate is below 3001,
        /// the candidate moves to 3001 and the existing-screen pointer is repositioned. Example:
        /// copied 3002 and 5, existing 1, 2, 3001, count 2 gives [3, 3002]. count must not exceed
        /// the length of copiedScreenNumber, which this method sorts in place.
        /// </summary>
        public List<int> GetUnusedScreenNumbers(string screenType, int count, List<int> copiedScreenNumber)
        {
            List<int> listScreenNumber = new List<int>();
            if (count > 0)
            {
                int maxScreenNumber;
                maxScreenNumber = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens(screenType);
                List<IDrawScreen> currentScreenList = null;

                // Every existing screen of the type is compared here, not just one popup kind, so
                // password popups also occupy numbers in this search.
                currentScreenList = ScreenList.List.Where(screen => (screen.GetComponent().Type == screenType)).OrderBy(screen => screen.GetComponent().Number).ToList();

                // Sorting changes the caller's list; the sorted order pairs the k-th free number
                // with the k-th smallest copied number.
                copiedScreenNumber.Sort();
                int counter = 0;
                int copiedCounter = 0;
                for (int i = 1; i <= maxScreenNumber; i++)
                {
                    // copiedCounter equals the number of free numbers found so far, so it always
                    // points at the copied number still waiting for a slot.
                    if (copiedScreenNumber[copiedCounter] >= 3001 && i < 3001)
                    {
                        // Because the copied numbers are sorted, every number still to be placed
                        // after the jump is also at least 3001, and i never drops back below 3001,
                        // so the jump happens at most once.
                        i = 3001;
                        counter = 0;

                        // Moves the pointer to the first existing screen numbered 3001 or higher,
                        // or past the end when there is none, so the free test below starts from
                        // the right place.
                        for (counter = 0; counter < currentScreenList.Count; counter++)
                        {
                            if (i <= currentScreenList[counter].GetComponent().Number)
                            {
                                break;
                            }
                        }
                    }

                    // Same free test as the other overload; each free number found also advances
                    // copiedCounter to the next copied number.
                    if (currentScreenList.Count >= counter + 1 && currentScreenList[counter].GetComponent().Number > i || currentScreenList.Count < counter + 1)
                    {
                        listScreenNumber.Add(i);
                        copiedCounter++;
                    }
                    else
                    {
                        counter++;
                    }
                    if (listScreenNumber.Count == count) break;
                }
            }
            return listScreenNumber;
        }

        /// <summary>
        /// Writes the screen at once when it is not open; an open screen is not written here but
        /// flagged as modified and as not saved, both internally and externally.
        /// </summary>
        public void SaveOrUpdateScreen(IScreen screen)
        {
            // The screen is looked up by both number and type to find its index and whether it is
            // open.
            int index = GetScreenIndex(screen.Number, screen.Type);
            bool screenOpen = IsScreenOpen(index);

            if (screenOpen == false)
            {
                SerializationManager.Default.SaveScreen(screen);
                
                screen.IsModified = true;
            }
            else
            {
                screen.IsModified = true;
                screen.IsScreenInternallySaved = false;
                screen.IsScreenSaved = false;
            }
        }

        public void RaiseScreenPropertyChanged(DrawScreen screen)
        {
            // The screen is passed as the event sender with empty EventArgs; nothing is raised
            // when no handler is attached.
            if (OnScreenPropertyChanged != null)
                OnScreenPropertyChanged(screen, new System.EventArgs());
        }

        /// <summary>
        /// Create Text for ScreenList, Store TreeView TabText
        /// </summary>
        /// <param name="screen">Drawing Screen</param>
        /// <returns>name</returns>
        public string GetScreenDockTabText(IScreen screen)
        {
            // Line breaks become a literal backslash-n so the title stays on one line.
            string title = screen.Title.Replace("\r\n", "\\n");
            // Ampersands are doubled because Windows Forms text treats a single & as a mnemonic
            // prefix.
            title = title.Replace("&", "&&");
            // Example: number 3 with title "A&B" gives " 3 A&&B [" followed by the localized type
            // name and "]".
            return string.Format(" {0} {1} [{2}]", screen.Number, title, GetScreenTypeMultiLanguageString(screen.Type));
        }

        public string GetScreenTypeMultiLanguageString(string screenType)
        {
            // Every type other than exactly "Base Screen", including unknown ones, gets the popup
            // name.
            string name = string.Empty;
            if (string.Equals(screenType, "Base Screen"))
            {
                name = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");
            }
            else
            {
                name = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50");
            }
            return name;
        }

        public string GetScreenTypeFromMultiLanguageString(string multiLanguageString)
        {
            // A string that matches none of the localized names stays "Invalid Screen".
            string screenType = "Invalid Screen";
            if (multiLanguageString.Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50")))
            {
                screenType = "Base Screen";
            }
            else
            {
                // Both the popup name and the password input name map back to "Popup Screen", so
                // the two popup kinds are not told apart here.
                if (multiLanguageString.Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50")) || (multiLanguageString.Equals(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50"))))
                {
                    screenType = "Popup Screen";
                }
            }

            return screenType;
        }

        public bool IsSupportedForONOFFState(PartObjectComponent component)
        {
            // Returns false for the 17 component types listed below and true for every other type,
            // including unrecognized ones; the match is exact and case-sensitive.
            bool isSupported = true;
            if (component.ComponentType == "NUMERICALDISPLAY"
                || component.ComponentType == "NUMERICALINPUT"
                || component.ComponentType == "MESSAGEDISPLAY"
                || component.ComponentType == "CHARACTERINPUT"
                || component.ComponentType == "MESSAGESWITCHINGDISPLAY"
                || component.ComponentType == "ALARMLISTDISPLAY"
                || component.ComponentType == "ALARMLOGDISPLAY"
                || component.ComponentType == "BARCHART"
                || component.ComponentType == "PIECHART"
                || component.ComponentType == "LINECHART"
                || component.ComponentType == "METER"
                || component.ComponentType == "CALENDAR"
                || component.ComponentType == "MULTISTATELAMP"
                || component.ComponentType == "SELECTORSWITCH"
                || component.ComponentType == "POTENTIOMETER"
                || component.ComponentType == "VIDEODISPLAY"
                || component.ComponentType == "DATALOGDISPLAY")
            {
                isSupported = false;
            }
            return isSupported;
        }
        public void GetFoundDeviceDictInListScreen(List<IDrawScreen> selectedScreens,ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            // Both trigger condition ID lists are replaced with new empty lists before each
            // screen, so after the loop they hold only what the last screen's scan added; passing
            // the struct by ref lets these replacements and the scan results reach the caller.
            foreach (IDrawScreen foundScreen in selectedScreens)
            {
                findDeviceStruct.FoundInputTriggerConditionIdList = new List<ulong>();
                findDeviceStruct.FoundVisibleTriggerConditionIdList = new List<ulong>();
                GetFoundDeviceDictInScreen(foundScreen, ref findDeviceStruct);
            }
        }
        public void GetFoundDeviceDictInScreen(IDrawScreen selectedScreen, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            // Only components registered for the screen in DeviceHolderComponentDict are scanned,
            // so a screen with no entry scans none; the trigger condition scan runs in either
            // case, and the hit flags from the component scans are not returned.
            if (DeviceHolderComponentDict.ContainsKey(selectedScreen))
            {
                foreach (IComponent comp in DeviceHolderComponentDict[selectedScreen].Keys)
                {
                    GetFoundDeviceDictInComponent(comp, ref findDeviceStruct);
                }
            }
            GetFoundDeviceDictInTriggerCondition(ref findDeviceStruct);
        }
        private bool GetFoundDeviceDictInComponent(IComponent component, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;
            // Groups are searched recursively and, in exit mode, stop at the first child with a
            // hit; line charts go to the LineChartCDC scan, other parts to the generic CDC scan,
            // and any other component type reports no hit.
            if (component is GroupComponent)
            {
                foreach (IComponent c in (component as GroupComponent).ComponentList)
                {
                    if (GetFoundDeviceDictInComponent(c, ref findDeviceStruct))
                    {
                        hasError = true;
                        if (findDeviceStruct.FindExitMode) break;
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                PartObjectComponent part = component as PartObjectComponent;
                if (part != null)
                {
                    // When EntityType is LineChart, The PartData must be LineChartCDC type to get LStartAddress
                    if ((part.partDataCDC as ScreenEntityCDC).EntityType == eEntityType.E_LINECHART)
                    {
                        if (GetFoundDeviceDictInLineChartCDC(part.partDataCDC as LineChartCDC, ref findDeviceStruct))
                        {
                            hasError = true;
                        }
                    }
                    else if (GetFoundDeviceDictInCDC(part.partDataCDC, ref findDeviceStruct))
                    {
                        hasError = true;
                    }
                }
            }

            return hasError;
        }

        // Make sure that the multi function button` Script command are valid
        private List<int> CheckScriptCommandHasExistScriptID(List<IComponent> componentList, SortedList<int, IScript> scriptList)
        {
            // Collects each existing script ID once, in the order it is first found across the
            // components and their groups.
            List<int> validScriptIDList = new List<int>();
            foreach (IComponent com in componentList)
            {
                CheckScriptCommandHasExistScriptIDForComp(scriptList, validScriptIDList, com);
            }
            return validScriptIDList;
        }

        // Make sure that the multi function button` Script command are valid
        private static void CheckScriptCommandHasExistScriptIDForComp(SortedList<int, IScript> scriptList, List<int> scriptIDList, IComponent com)
        {
            // A script ID is recorded only when it is non-zero, present in scriptList and not yet
            // recorded; each newly recorded script gets DeviceRemoved set to false.
            if (com is PartObjectComponent)
            {
                PartObjectComponent part = com as PartObjectComponent;
                // For multi-function and buttons-and-arrows parts only the per-command script IDs
                // are checked; the return below skips the part's own ScriptID.
                if ((part.partDataCDC as ScreenEntityCDC).EntityType == eEntityType.MultifuncSwitch || (part.partDataCDC as ScreenEntityCDC).EntityType == eEntityType.ButtonsAndArrows)
                {
                    if ((part.partDataCDC as MultiFunctionButtonCDC).LstCommandType.Count > 0)
                    {
                        foreach (PartDataCDC partCDC in (part.partDataCDC as MultiFunctionButtonCDC).LstCommandType)
                        {
                            if (partCDC.ScriptID != 0)
                            {
                                if (scriptList.Keys.Contains((int)partCDC.ScriptID) && !scriptIDList.Contains((int)partCDC.ScriptID))
                                {
                                    scriptList[(int)partCDC.ScriptID].DeviceRemoved = false;
                                    scriptIDList.Add((int)partCDC.ScriptID);
                                }
                            }
                        }
                    }
                    return;
                }

                if (part.partDataCDC.ScriptID != 0)
                {
                    if (scriptList.Keys.Contains((int)part.partDataCDC.ScriptID) && !scriptIDList.Contains((int)part.partDataCDC.ScriptID))
                    {
                        scriptList[(int)part.partDataCDC.ScriptID].DeviceRemoved = false;
                        scriptIDList.Add((int)part.partDataCDC.ScriptID);
                    }
                }
            }
            else if (com is GroupComponent)
            {
                // Group members are visited recursively and add to the same list.
                foreach (IComponent c in (com as GroupComponent).ComponentList)
                {
                    CheckScriptCommandHasExistScriptIDForComp(scriptList, scriptIDList, c);
                }
            }
        }

        public bool GetFoundDeviceDictInListCDC(IList listCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;
            // A null or empty list reports no hit, and entries that are not BaseCDC are skipped.
            if (listCDC != null && listCDC.Count > 0)
            {
                foreach (object o in listCDC)
                {
                    if (o is BaseCDC)
                    {
                        if (GetFoundDeviceDictInCDC(o as BaseCDC, ref findDeviceStruct))
                        {
                            hasError = true;
                            if (findDeviceStruct.FindExitMode) break;
                        }
                    }
                }
            }

            return hasError;
        }

        public bool GetFoundDeviceDictInCDC(BaseCDC objectCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;
            // The properties to inspect come from GetDeviceProperties; each is handed with the
            // object to GetFoundDeviceDictInCDCByPropertyInfo, and in exit mode the first hit
            // stops the loop.
            List<PropertyInfo> listInfo = objectCDC.GetDeviceProperties();
            if (listInfo.Count > 0)
            {
                foreach (System.Reflection.PropertyInfo info in listInfo)
                {
                    if (GetFoundDeviceDictInCDCByPropertyInfo<BaseCDC>(info, objectCDC, ref findDeviceStruct))
                    {
                        hasError = true;
                        if (findDeviceStruct.FindExitMode) break;
                    }
                }
            }

            return hasError;
        }

        public bool GetFoundDeviceDictInListDataTable(IList listDataTable, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;
            // A null or empty list reports no hit, and entries that are not DataTableBase are
            // skipped.
            if (listDataTable != null && listDataTable.Count > 0)
            {
                foreach (object o in listDataTable)
                {
                    if (o is DataTableBase)
                    {
                        if (GetFoundDeviceDictInDataTable(o as DataTableBase, ref findDeviceStruct))
                        {
                            hasError = true;
                            if (findDeviceStruct.FindExitMode) break;
                        }
                    }
                }
            }

            return hasError;
        }

        public bool GetFoundDeviceDictInDataTable(DataTableBase objectData, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;
            // Same property-by-property scan as GetFoundDeviceDictInCDC, typed for DataTableBase.
            List<PropertyInfo> listInfo = objectData.GetDeviceProperties();
            if (listInfo.Count > 0)
            {
                foreach (System.Reflection.PropertyInfo info in listInfo)
                {
                    if (GetFoundDeviceDictInCDCByPropertyInfo<DataTableBase>(info, objectData, ref findDeviceStruct))
                    {
                        hasError = true;
                        if (findDeviceStruct.FindExitMode) break;
                    }
                }
            }

            return hasError;
        }

        // Tighten up deleting device error checking for MQTT
        public bool GetFoundDeviceDictInMQTTSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool hasError = false;

            // Scans the local MQTT table in a fixed order: basic settings, publish list, publish
            // items and their payload items, subscribe items and their payload items, then device
            // tag setting items with their metrics and metrics payload items.
            MQTTTable mqttTableLocal = (MQTTTable)WNVManager.Default.projectSettingCDC.MQTTTableLocal;
            hasError = GetFoundDeviceDictInDataTable(mqttTableLocal.BasicSettings, ref findDeviceStruct);
            // In exit mode the method returns after the first section with a hit; otherwise every
            // section runs and |= keeps any earlier hit.
            if (hasError && findDeviceStruct.FindExitMode) return hasError;

            hasError |= GetFoundDeviceDictInDataTable(mqttTableLocal.PublishList, ref findDeviceStruct);
            if (hasError && findDeviceStruct.FindExitMode) return hasError;

            hasError |= GetFoundDeviceDictInListDataTable(mqttTableLocal.PublishList.PublishItems, ref findDeviceStruct);
            if (hasError && findDeviceStruct.FindExitMode) return hasError;

            // In exit mode a break in this loop is followed by the check below, which returns
            // before later sections run.
            foreach (MQTTPublishItem publishItem in mqttTableLocal.PublishList.PublishItems)
            {
                if (GetFoundDeviceDictInListDataTable(publishItem.PayloadData.PayloadItems, ref findDeviceStruct))
                {
                    hasError = true;
                    if (findDeviceStruct.FindExitMode) break;
                }
            }
            if (hasError && findDeviceStruct.FindExitMode) return hasError;


            hasError |= GetFoundDeviceDictInListDataTable(mqttTableLocal.SubscribeList.SubscribeItems, ref findDeviceStruct);
            if (hasError && findDeviceStruct.FindExitMode) return hasError;

            foreach (MQTTSubscribeItem subscribeItem in mqttTableLocal.SubscribeList.SubscribeItems)
            {
                if (GetFoundDeviceDictInListDataTable(subscribeItem.PayloadData.PayloadItems, ref findDeviceStruct))
                {
                    hasError = true;
                    if (findDeviceStruct.FindExitMode) break;
                }
            }
            if (hasError && findDeviceStruct.FindExitMode) return hasError;


            hasError |= GetFoundDeviceDictInListDataTable(mqttTableLocal.DeviceTagSettings.DeviceTagSettingItems, ref findDeviceStruct);
            if (hasError && findDeviceStruct.FindExitMode) return hasError;

            foreach (MQTTDeviceTagSettingItem deviceTagSettingItem in mqttTableLocal.DeviceTagSettings.DeviceTagSettingItems)
            {
                // Each item's metrics table and its payload items are both scanned, so without
                // exit mode every item is visited even after a hit.
                hasError |= GetFoundDeviceDictInDataTable(deviceTagSettingItem.MetricsData, ref findDeviceStruct);
                // In exit mode, a hit in an item's metrics ends the scan.
                if (hasError && findDeviceStruct.FindExitMode) break;

                if (GetFoundDeviceDictInListDataTable(deviceTagSettingItem.MetricsData.PayloadItems, ref findDeviceStruct))
                {
                    hasError = true;
                    if (findDeviceStruct.FindExitMode) break;
                }
            }


            // True when any scanned section reported a hit.
            return hasError;
        }

        #endregion   // ' Public Methods '
    }
}
