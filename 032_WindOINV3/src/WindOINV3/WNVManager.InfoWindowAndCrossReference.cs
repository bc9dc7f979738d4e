/*
 * Supports the project info window and the cross-reference feature. Info-window messages are built
 * from data rows. When one is clicked it is routed by error category to a settings dialog, a web
 * page, or a screen, where the matching part is found (searching into groups) and then selected or
 * opened for editing. Cross-reference data is collected by walking every screen's parts and then
 * each project-settings module, all writing into one dictionary keyed by symbol name. That
 * dictionary is turned into DeviceInfo entries, which are then saved or filtered through
 * SerializationManager with TemporaryFolderPath and NV3SymbolTable. Screen lookups walk
 * WNVScreenEntityManager's ScreenList by index, and those same indexes are passed to IsScreenOpen,
 * ShowScreen and OpenOrShowScreen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TCE.ICore.Data;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindOINV3.Common;
using WindOINV3.Common.CrossReference;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV3.Windows;

namespace WindOINV3
{
    public partial class WNVManager
    {
        #region Functions for Project Info Window

        /// <summary>
        /// Builds one Dialog-category message per row and adds it to the current message list. Each
        /// row must carry a component in "object", a "Type" and a numeric "Number" column. The
        /// screen label uses the localized base or popup name only for the exact types "Base
        /// Screen" and "Popup Screen"; for any other type the label stays empty, so the text starts
        /// with ", " followed by the part name. For example, a "Base Screen" row with Number 3
        /// gives the localized base label, " 3", ", " and then the part name.
        /// </summary>
        public void CreateInfoWindowDataForScriptUsage(DataRow[] infoDataList)
        {
            //// Constructs the Project Messages and Errors mentioned in the Script file.
            for (int i = 0; i < infoDataList.Length; i++)
            {
                PartObjectComponent objSelectedComp = (PartObjectComponent)infoDataList[i]["object"];
                string screenName = string.Empty;
                if (infoDataList[i]["Type"].ToString() == "Base Screen")
                {
                    screenName = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50") + " " + infoDataList[i]["Number"];
                }
                else if (infoDataList[i]["Type"].ToString() == "Popup Screen")
                {
                    screenName = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50") + " " + infoDataList[i]["Number"];
                }
                // The row's object is also cast to ShapeComponent to read the part name, so it
                // must be both a PartObjectComponent and a ShapeComponent, or the cast throws
                // InvalidCastException.
                string projectName = string.Format("{0}, {1}", screenName, ((ShapeComponent)objSelectedComp).partDataCDC.PartName);
                // Number is converted from its text form, so an empty or non-numeric cell throws
                // FormatException here.
                IError error = new Error("Test Project", Convert.ToInt32(infoDataList[i]["Number"].ToString()),
                  (int)ErrorCategory.Dialog, projectName, new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 0));
                // Target holds the part itself so that a later click on this message can reach it.
                error.Target = objSelectedComp;
                MessageHandler.GetCurrentMessageList().AddMessage(error, true);
            }
        }
        /// <summary>
        /// Dispatches a clicked message by its category. Dialog opens a project dialog; Screen,
        /// Part and Object all go through OpenScreenAndPartObject; WebPage opens the message's file
        /// path. Any other category does nothing. Target must hold what each branch casts it to: a
        /// ProjectDialog value for Dialog and WebPage, and an InfoWindowTarget for the three screen
        /// categories.
        /// </summary>
        public void ProjectInfoWindowClick(IError error)
        {
            switch (error.ErrorCategory)
            {
                case ErrorCategory.Dialog:
                    OpenDialog(error.Target);
                    break;

                case ErrorCategory.Screen:
                    //Open Screen
                    OpenScreenAndPartObject(ErrorCategory.Screen, error.Target);
                    break;

                case ErrorCategory.Part:
                    //Open part Properties
                    OpenScreenAndPartObject(ErrorCategory.Part, error.Target);
                    break;

                case ErrorCategory.Object:
                    //Open part in edit mode
                    OpenScreenAndPartObject(ErrorCategory.Object, error.Target);
                    break;

                case ErrorCategory.WebPage:
                    //Open Web Page..
                    OpenWebPage(error.Target, error.FilePath);
                    break;
            }
        }

        /// <summary>
        /// Maps a ProjectDialog value to the method or handler that shows that dialog; target must
        /// unbox to ProjectDialog, and values without a case are ignored. Several dialogs are shown
        /// just by constructing their handler, whose instance is not kept.
        /// </summary>
        public void OpenDialog(object target)
        {
            switch ((ProjectDialog)target)
            {
                case ProjectDialog.PROJECT_SETTINGS:
                    // All flags are false and the index is 0 here; InfoWindowClick calls the same
                    // method with the last flag true for the cyclic-script case.
                    OpenProjectSetting(false, 0, false, false);
                    break;

                case ProjectDialog.ALARM_LOG_SETTINGS:
                    // Shows Alarm Log Settings Dialog.
                    new DialogEventHandlers.AlarmLogSettingDlgHandler(new CDC.AlarmLogSettingsCDC(Default.alarmlogSettingsCDC));
                    break;

                case ProjectDialog.DATA_LOG_SETTINGS:
                    new DialogEventHandlers.DataLogSettingDlgHandler(Default.ChannelDataSettingsCDC, 0);
                    break;

                case ProjectDialog.OperationLogSetting:
                    OpenOperationLogSettings();
                    break;

                case ProjectDialog.PreventiveMaintenance:
                    OpenPreventiveMaintenanceSettings();
                    break;

                case ProjectDialog.RECIPE_SETTINGS:
                    // The recipe monitor period is overwritten with the alarm log monitor period
                    // before the dialog is built, so the recipe dialog always starts from the
                    // alarm log's value.
                    Default.recipeSettingsCDC.MonitorPeriod = Default.alarmlogSettingsCDC.MonitorPeriod;
                    new DialogEventHandlers.ReceipeSettingDlgHandler(new CDC.RecipeDataSettingCDC(Default.recipeSettingsCDC));
                    break;

                case ProjectDialog.MULTIMEDIA_SETTINGS:
                    // The launch source is set before the handler is constructed, so the handler
                    // sees the project window as the place it was opened from.
                    Default.MultimediaCDC.DialogLaunchFrom = CDC.DialogLaunchFrom.ProjectWindow;
                    new DialogEventHandlers.MultimediaSettingsDlgHandler();
                    break;

                case ProjectDialog.SCRIPT_MANAGER:
                    OpenGlobalScript();
                    break;

                case ProjectDialog.SoundManager:
                    OpenSoundSettings();
                    break;

                case ProjectDialog.UserAccounts:
                    OpenUserAccounts();
                    break;

                case ProjectDialog.TEXT_MANAGER:
                    new DialogEventHandlers.TextBrowserDialogHandler(Default.MessageBrowserCDC);
                    break;

                case ProjectDialog.EMAIL_ADDRESS_BOOK:
                    new DialogEventHandlers.EMailAddressBookDlgHandler(null, null);
                    break;

                case ProjectDialog.FTP_SERVER_MANAGER:
                    new DialogEventHandlers.FTPServerManagerDlgHandler(0, false);
                    break;

                case ProjectDialog.FTPFileTransfer:
                    new DialogEventHandlers.FTPFileTransferSettingDlgHandler();
                    break;

                case ProjectDialog.NetworkSettingsForScriptSymbols:
                    // Network settings for script symbols have no handler of their own; they open
                    // through the script manager dialog with -1 and the flags false and true.
                    ProjectWindowTreeManager.ShowScriptManagerDialog(-1, false, true);
                    break;

                case ProjectDialog.EMAIL_SETTINGS:
                    // Email and SNS settings share one handler, and the EmailOrSNS value chooses
                    // which page it shows.
                    new DialogEventHandlers.EmailSNSSettingsDlgHandler(CDC.EmailOrSNS.EmailSetting);
                    break;

                case ProjectDialog.SNSSettings:
                    new DialogEventHandlers.EmailSNSSettingsDlgHandler(CDC.EmailOrSNS.SNSSetting);
                    break;

                case ProjectDialog.DATA_COPY_SETTINGS:
                    new DialogEventHandlers.DataCopyDlgHandler();
                    break;

                case ProjectDialog.PICTURE_MANAGER:
                    new PictureManager.Handlers.PictureManagerDlgHandler(PictureManager.PictureManager.Default.PictureBrowserCDC, false, true, null);
                    break;
            }
        }

        /// <summary>
        /// Opens a file path for the two web-page targets: custom HTML goes through
        /// ViewCustomHTMLFile and the IP-address change page goes through OpenPage. Any other
        /// target is ignored.
        /// </summary>
        public void OpenWebPage(object target, string filePath)
        {
            switch ((ProjectDialog)target)
            {
                case ProjectDialog.CustomHTML:
                    Default.ViewCustomHTMLFile(filePath);
                    break;

                case ProjectDialog.IpAddressChange:
                    //// Open Project Info Web Page with only IP Address and Sub Network Changed warnings.
                    Default.OpenPage(filePath);
                    break;
            }
        }

        /// <summary>
        /// Finds the first screen in ScreenList whose type and number match the InfoWindowTarget
        /// and shows it. For the Object category it then selects the first matching top-level part
        /// or a part inside a group. After the loop, Part opens the screen's property dialog and
        /// Object opens the selected part's editor. The Screen category stops once the screen is
        /// shown. If no screen or part matched, nothing is opened.
        /// </summary>
        private void OpenScreenAndPartObject(ErrorCategory errorCategory, object target)
        {
            bool found = false;
            InfoWindowTarget objInfoWindowTarget = (InfoWindowTarget)target;
            DrawScreen drawScreen = null;
            IComponent selectedComp = null;
            for (int screenCount = 0; screenCount < WNVScreenEntityManager.Default.ScreenList.Count; screenCount++)
            {
                //// Loop through the open screens..
                DrawScreen activeScreen = WNVScreenEntityManager.Default.ScreenList[screenCount] as DrawScreen;
                // Type and number together identify a screen; the first screen that matches both
                // is used and ends the loop at the break below.
                if (activeScreen.GetComponent().Type == objInfoWindowTarget.ScreenType &&
                    activeScreen.GetComponent().Number == objInfoWindowTarget.ScreenNumber)
                {

                    drawScreen = activeScreen;
                    // A screen that is not open is shown first, and OpenOrShowScreen is then
                    // called with its number and type in either case.
                    if (!WNVScreenEntityManager.Default.IsScreenOpen(screenCount))
                    {
                        WNVScreenEntityManager.Default.ShowScreen(screenCount, false, true);
                    }
                    WNVScreenEntityManager.Default.OpenOrShowScreen(activeScreen.GetComponent().Number, activeScreen.GetComponent().Type);
                    if (errorCategory == ErrorCategory.Object)
                    {
                        for (int partCount = 0; partCount < activeScreen.Components.Count; partCount++)
                        {
                            //// Loop through parts of the screen to find the error part..
                            IComponent objPart = activeScreen.Components[partCount].GetComponent();
                            // Top-level groups go through the recursive group search; every other
                            // part is compared directly by entity ID and component type.
                            if (objPart.ComponentType == "GROUP")
                            {
                                // For special parts such as selector switches, the search returns
                                // the enclosing group rather than the inner part, so the group is
                                // what gets selected and edited.
                                found = GetIsSelectedFlagByEntityIDAndComponentType((GroupComponent)objPart, objInfoWindowTarget.ComponentID,
                                                                                    objInfoWindowTarget.ComponentType, out selectedComp);
                            }
                            else
                            {
                                found = (objPart.EntityID == objInfoWindowTarget.ComponentID && objPart.ComponentType == objInfoWindowTarget.ComponentType);
                                selectedComp = found ? objPart : null;
                            }
                            if (found)
                            {
                                // Selection is set on the component, on its draw object and, for
                                // shape parts, on the part data. The object list is then refreshed
                                // to match. The break keeps only the first match selected.
                                selectedComp.IsSelected = true;
                                activeScreen.Components[partCount].SetSelected(true);
                                if ((selectedComp is ShapeComponent) && ((ShapeComponent)selectedComp).partDataCDC != null)
                                {
                                    ((ShapeComponent)selectedComp).partDataCDC.IsSelected = true;
                                }
                                ObjectListManager.Default.RefreshSelectionForUpDown(new List<IComponent>() { selectedComp }, true, false);
                                break;
                            }
                        }
                    }
                    break;
                }
                // This runs once for each non-matching screen checked before the match; the
                // matching screen breaks out before reaching it.
                WNVScreenEntityManager.Default.MainForm.wnvBar.Refresh();
            }
            // For Part, drawScreen is still null when no screen matched, and in that case no
            // dialog opens.
            if (errorCategory == ErrorCategory.Part)
            {
                //// Open PartProperties for drawScreen and refresh screen and objectlist.
                if (drawScreen != null)
                {
                    WNVScreenEntityManager.Default.OpenScreenPropertyDialog(drawScreen);
                    WNVScreenEntityManager.Default.NotifyObservers(true, false);
                }
            }
            else if (errorCategory == ErrorCategory.Object)
            {
                // selectedComp is null when no part matched, or when the category search never
                // ran.
                if (selectedComp != null)
                {
                    //// Open parts Edit Properties for selectedComp and refresh screen and objectlist.
                    if (selectedComp.ComponentType == "GROUP")
                    {
                        // A group first gets its special group properties shown, and then
                        // EditComponent runs for groups and single parts alike.
                        WNVScreenEntityManager.Default.ShowSpecialGroupProperties(selectedComp);
                    }
                    WNVScreenEntityManager.Default.EditComponent(selectedComp);
                    WNVScreenEntityManager.Default.NotifyObservers(true, false);
                }
            }
        }

        /// <summary>
        /// Handles a click on a message's text. Messages containing the localized global-script
        /// title or the cyclic-script text open those settings directly. Otherwise the screen label
        /// is taken from the text, and each top-level part of every matching screen is selected or
        /// deselected depending on whether it matches target's entity ID and type. Parts on all
        /// other screens are deselected, and the active screen is redrawn. When a matching screen
        /// has parts, target must be an IComponent.
        /// </summary>
        public void InfoWindowClick(string errorMessage, int screenNumber, object target = null)
        {
            bool found = false;
            // The checks run in order, so a message containing both texts opens only the global
            // script.
            if (errorMessage.Contains(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50")))
            {
                OpenGlobalScript();
                return;
            }
            if (errorMessage.Contains(XMLResourceManager.Default.GetMLString("WNV_CYCLIC_SCRIPT_USED_50")))
            {
                OpenProjectSetting(false, 0, false, true);
                return;
            }

            // Takes the text between the first ':' and the first ','; for example, "Error: Base
            // Screen 3, Lamp1" gives "Base Screen 3". Without a ':', the text up to the first ','
            // is taken. With no ',', or with the ',' before the ':', the length is negative and
            // Substring throws ArgumentOutOfRangeException.
            string screenType = errorMessage.Substring(errorMessage.IndexOf(':') + 1, errorMessage.IndexOf(',') - errorMessage.IndexOf(':') - 1).Trim();

            // Label switch for Base and Popup screens.
            if (screenType.Contains(XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50")))
            {
                // Any label containing the localized base-screen name becomes the internal type
                // string, which drops the number after it; the screen number comes from the
                // screenNumber parameter instead.
                screenType = "Base Screen";
            }
            else if (screenType.Contains(XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50")))
            {
                screenType = "Popup Screen";
            }
            string clickedStringName = errorMessage.Substring(errorMessage.IndexOf(',') + 1).Trim();
            for (int screenCount = 0; screenCount < WNVScreenEntityManager.Default.ScreenList.Count; screenCount++)
            {
                //// Loop through the open screens..
                DrawScreen activeScreen = WNVScreenEntityManager.Default.ScreenList[screenCount] as DrawScreen;
                if (activeScreen.GetComponent().Type == screenType &&
                    activeScreen.GetComponent().Number == screenNumber)
                {
                    if (!WNVScreenEntityManager.Default.IsScreenOpen(screenCount))
                    {
                        WNVScreenEntityManager.Default.ShowScreen(screenCount, false, true);
                    }
                    WNVScreenEntityManager.Default.OpenOrShowScreen(activeScreen.GetComponent().Number, activeScreen.GetComponent().Type);
                    for (int eachPartCount = 0; eachPartCount < activeScreen.Components.Count; eachPartCount++)
                    {
                        IComponent objPart = activeScreen.Components[eachPartCount].GetComponent();

                        if (objPart.ComponentType == "GROUP")
                        {
                            IComponent selectedComp = null;
                            // For a group, found tells whether the target sits anywhere inside it,
                            // and the whole top-level group is then selected.
                            found = GetIsSelectedFlagByEntityIDAndComponentType((GroupComponent)objPart, ((IComponent)target).EntityID, ((IComponent)target).ComponentType, out selectedComp);
                        }
                        else
                        {
                            found = (objPart.EntityID == ((IComponent)target).EntityID && objPart.ComponentType == ((IComponent)target).ComponentType);
                        }

                        // Every top-level part on a matching screen is set to selected or
                        // unselected, so an earlier selection there is cleared unless it matches.
                        // The loop does not stop at the first match.
                        activeScreen.Components[eachPartCount].SetSelected(found);
                        ObjectListManager.Default.RefreshSelectionFromScreen(activeScreen.Components[eachPartCount]);
                    }                
                }
                else
                {
                    // Screens that don't match have every draw component deselected directly
                    // through DrawComponent, without any object-list refresh.
                    foreach (var eachCount in activeScreen.Components.List)
                    {
                        ((DrawComponent)eachCount).IsSelected = false;
                    }
                }
            }
            // Only the active screen is redrawn, after all selection changes are done.
            Default.ActiveScreen.DrawSite.ReDrawActiveScreen();
        }

        /// <summary>
        /// Searches ScreenList from the top for the first screen with the given type and number and
        /// looks for the part there by entity ID and type, searching into groups. If found, it
        /// shows that screen and selects the part on the screen and in the object list. Only that
        /// first matching screen is searched. The method returns the part, or null when no screen
        /// matched or the part is not on that screen.
        /// </summary>
        public IComponent ShowScreenAndObject(string screenType, int screenNumber, int compID, string compType)
        {
            IComponent searchCom = null;
            for (int i = 0; i < WNVScreenEntityManager.Default.ScreenList.Count; i++) // Top to Bottom search for display only
            {
                // The screen component is cast to ScreenPropertyComponent to reach its
                // ComponentList.
                ScreenPropertyComponent screenCompProp = (WNVScreenEntityManager.Default.ScreenList[i] as DrawScreen).GetComponent() as ScreenPropertyComponent;
                if (screenCompProp.Type == screenType && screenCompProp.Number == screenNumber)
                {
                    // Find with componnet in the search screen
                    searchCom = GetPartsByEntityIDAndCompType(screenCompProp.ComponentList, compID, compType);
                    // When the part is not found, the search ends without showing the screen or
                    // changing any selection.
                    if (searchCom == null)
                    {
                        break;
                    }
                    // The screen is shown here by its ScreenList index, whereas
                    // OpenScreenAndPartObject passes the screen's number and type.
                    WNVScreenEntityManager.Default.OpenOrShowScreen(i);
                    searchCom.IsSelected = true;
                    if ((searchCom is ShapeComponent) && ((ShapeComponent)searchCom).partDataCDC != null)
                    {
                        ((ShapeComponent)searchCom).partDataCDC.IsSelected = true;
                    }
                    ObjectListManager.Default.RefreshSelectionForUpDown(new List<IComponent>() { searchCom }, true, false);
                    // Makes the first selected object-list cell the current cell. This assumes the
                    // refresh above left at least one cell selected; otherwise SelectedCells[0]
                    // throws.
                    mainForm.wnvObjectList1.dataGridViewX.CurrentCell = mainForm.wnvObjectList1.dataGridViewX.SelectedCells[0];
                    WNVScreenEntityManager.Default.MainForm.wnvBar.Refresh();
                    break;
                }
            }
            return searchCom;
        }

        /// <summary>
        /// Depth-first search of a group's children for the first one with the given entity ID and
        /// type. It returns whether a match was found and puts the component to select in
        /// selectedComp. Nested groups are searched as they are met, and a hit inside one stops the
        /// search. For the seven listed special types, the group directly holding the match is
        /// returned instead of the match itself; for example, a POTENTIOMETER child with the sought
        /// ID yields its parent group. With no match, found is false and selectedComp is null.
        /// </summary>
        private bool GetIsSelectedFlagByEntityIDAndComponentType(GroupComponent groupComponent, int entityID, string componentType, out IComponent selectedComp)
        {
            bool found = false;
            selectedComp = null;
            for (int index = 0; index < groupComponent.ComponentList.Count; index++)
            {
                IComponent com = groupComponent.ComponentList[index];
                if (com.ComponentType == "GROUP")
                {
                    found = GetIsSelectedFlagByEntityIDAndComponentType((GroupComponent)groupComponent.ComponentList[index], entityID, componentType, out selectedComp);
                    if (found)
                    {
                        break;
                    }
                    // Nested groups are never compared by ID themselves; only their contents are
                    // searched.
                    continue;
                }
                if (com.EntityID == entityID && com.ComponentType == componentType)
                {
                    found = true;
                    if ((componentType == "SELECTORSWITCH") || (componentType == "POTENTIOMETER") ||
                                        (componentType == "ALARMLISTDISPLAY") || (componentType == "ALARMLOGDISPLAY") || (componentType == "VIDEODISPLAY") ||
                                        (componentType == "DATALOGDISPLAY") || (componentType == "LINECHART"))
                    {
                        selectedComp = groupComponent;
                        break;
                    }
                    selectedComp = com;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Depth-first search of a component list for the first component with the given entity ID
        /// and type; it returns null when nothing matches, including for an empty list. Ordinary
        /// groups are searched into and never matched themselves. A search for ID 5 of type
        /// SELECTORSWITCH can therefore match a selector-switch group with EntityID 5.
        /// </summary>
        private IComponent GetPartsByEntityIDAndCompType(List<IComponent> componentList, int entityID, string componentType)
        {
            IComponent searchCom = null;
            foreach (IComponent com in componentList)
            {
                string sCompType;
                if (com.ComponentType == "GROUP")
                {
                    // Selector switches and potentiometers stored as groups take their special
                    // type, so they are treated as single parts: they can be matched as a whole
                    // and their children are not searched.
                    if (((GroupComponent)com).SpecialGroupComponentType == "SELECTORSWITCH" || ((GroupComponent)com).SpecialGroupComponentType == "POTENTIOMETER")
                    {
                        sCompType = ((GroupComponent)com).SpecialGroupComponentType;
                    }
                    else
                    {
                        sCompType = com.ComponentType;
                    }
                }
                else
                {
                    sCompType = com.ComponentType;
                }

                if (sCompType == "GROUP")
                {
                    // A miss inside a nested group moves on to the next sibling, while a hit ends
                    // the search at once.
                    searchCom = GetPartsByEntityIDAndCompType(((GroupComponent)com).ComponentList, entityID, componentType);
                    if (searchCom == null)
                    {
                        continue;
                    }
                    break;
                }
                if (com.EntityID == entityID && sCompType == componentType)
                {
                    searchCom = com;
                    break;
                }
            }
            return searchCom;
        }

        #endregion Functions for Project Info Window

        #region Private Functionality

        /// <summary>
        /// It update Front Layer checkbox.
        /// </summary>
        private void SetLayerValue()
        {
            // Also sets the front-layer flag in mainRACCDC. Any stored status other than this
            // exact literal turns both the flag and the checkbox on, so the two stay in step; the
            // status is read once for each.
            mainRACCDC.IsFrontLayerSelected = ConfigurationDataBase.Default.GetShowFrontLayerCheckStatus() != "0000000000";
            WNVScreenEntityManager.Default.MainForm.NVShowHide.CheckBoxFrontLayer.Checked =
                ConfigurationDataBase.Default.GetShowFrontLayerCheckStatus() != "0000000000";
        }

        #endregion

        #region Create Cross Reference Information

        /// <summary>
        /// Saves NV3SymbolTable to TemporaryFolderPath through SerializationManager;
        /// GetNVFilteredCrossReferenceData passes the same folder and table when filtering.
        /// </summary>
        public void CreateCrossReferenceInformation()
        {
            SerializationManager.Default.SaveFile(TemporaryFolderPath, NV3SymbolTable);
        }

        public Dictionary<string, Dictionary<string, List<DeviceInfo>>> GetNVFilteredCrossReferenceData()
        {
            // Cross-reference data is rebuilt from scratch on every call, then passed with the
            // temporary folder and the symbol table to the serializer's filter; the result holds
            // DeviceInfo lists nested under two string keys.
            return SerializationManager.Default.FilterCrossReferenceData(TemporaryFolderPath, NV3SymbolTable, GetNVCrossReferenceData(), false);
        }

        /// <summary>
        /// Rebuilds the whole cross-reference list. The LK/LKR counters and the settings list are
        /// reset. Then the parts of every eligible screen, followed by each settings module, add
        /// entries to localCrossRefData, keyed by symbol name. Modules tied to optional features
        /// run only when the current OI type enables them. Each symbol finally becomes one
        /// DeviceInfo.
        /// </summary>
        public List<DeviceInfo> GetNVCrossReferenceData()
        {
            // Removing the handler before adding it keeps exactly one subscription no matter how
            // often this method runs.
            CDC.Helper.refereshTriggerCondition -= RefereshTriggerConditionSettingCDC;
            CDC.Helper.refereshTriggerCondition += RefereshTriggerConditionSettingCDC;
            //// Get Cross Reference Information in NV3 Format.

            maxLKRDeviceAddress = 0;
            // These counters and the settings list are cleared before the scan so values from an
            // earlier run don't carry over into this one.
            MaxLKDeviceAddress = 0;
            SettingsListForLKANDLKR.Clear();

            List<DeviceInfo> nv3CrossRefData = new List<DeviceInfo>();

            Dictionary<string, List<WNVCrossReference>> localCrossRefData = new Dictionary<string, List<WNVCrossReference>>();
            List<string> usedDevices = new List<string>();
            string prtName = string.Empty;

            foreach (IDrawScreen screen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                // Security screens are skipped unless open user account settings are in use and a
                // security top device is set.
                if (!CDC.Helper.IsSecurityScreen(screen.GetComponent()) || (WNVScreenEntityManager.Default.IsUseOpenUserAccountSettings && !string.IsNullOrEmpty(CDC.UserManagerCDC.Instance.StoreSecuritySettingsTopDevice)))
                {
                    // The error flags on the screen, its parts and one level of group children are
                    // cleared before scanning, so flags from an earlier run don't remain.
                    screen.GetComponent().ErrorInScreen = false;
                    foreach (IComponent part in (screen.GetComponent() as ScreenPropertyComponent).ComponentList)
                    {
                        part.ErrorInComponent = false;
                        if (part != null)
                        {
                            if (part is PartObjectComponent || part is GroupComponent)
                            {
                                if (part is GroupComponent)
                                {
                                    foreach (IComponent eachComponentPart in ((GroupComponent)part).ComponentList)
                                    {
                                        eachComponentPart.ErrorInComponent = false;
                                    }
                                }
                                // Only part objects and groups are scanned; usedDevices and
                                // prtName are passed by ref, so the call can replace them for the
                                // steps that follow.
                                GetUsedDeviceList(part, ref usedDevices, ref prtName, localCrossRefData, screen);
                            }
                        }
                    }
                }
            }
            //// Cross Reference for Project Setting
            CDC.ProjectCDC projectCDC = Default.projectCDC;
            // screenName and symbolName go by ref through every module call below, so each module
            // starts with whatever the previous one left in them. From the data copy module on,
            // the callees name these parameters prtName and ScreenName.
            string screenName = string.Empty;
            string symbolName = string.Empty;
            GetCrossRefrenceForProjectSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            GetCrossRefrenceForCommunicationInterface(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Communication Driver Network Module
            GetCrossRefrenceForCommunicationDriverNetwork(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Communication Web Server Module
            GetCrossRefrenceForWebServer(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            GetCrossRefrenceForFTPServer(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Communication Email Server and Events Module
            GetCrossRefrenceForEmailServer(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);
            //// Cross Reference for Communication SNMP using User Module
            CheckAndGetCrossReferenceForUserCommunicationAndSubHost(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Alarm Log Settings Module
            CrossRefrenceForAlarmLogSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Alarm Log Settings Module for External Memmory
            CrossRefrenceForAlarmLogSettingsForExternalMemory(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Alarm Log Channel Data Settings in External Memmory Module
            GetCrossRefrenceForAlarmLogChannelSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Alarm Log - Printing Settings in External Memmory  Module
            GetCrossRefrenceDataForAlarmLogPringSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Data Log Channel Setting Dialog Module
            GetCrossRefrenceForChannelDataSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Preventive Maintenance Setting Dialog Module
            CrossRefrenceForPreventiveMaintenanceSetting(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Operation Settings Dialog Module
            GetCrossRefrenceDataForOprationLog(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Recipe Setting Dialog Module
            GetCrossRefrenceDataForRecipeSettings(localCrossRefData, ref usedDevices, projectCDC, ref screenName, ref symbolName);

            //// Cross Reference for Data Copy Setting Dialog Module
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                // Data copy, sound, SNS, multimedia, BACnet and EtherNet/IP entries are gathered
                // only when the current OI type supports them; EtherNet/IP also needs IsUseEIP in
                // the project settings.
                GetCrossRefrenceDataForDataCopySettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }

            //// Cross Reference for Script Event and Command Setting Module
            GetCrossRefrenceDataForScriptCommand(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            GetCrossRefrenceDataForGlobalScript(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                GetCrossRefrenceDataForSound(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }

            //// Cross Reference for Text Manager Module
            GetCrossRefrenceDataForTextManager(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);

            //// Cross Reference for Email Address Book Dialog Module

            GetCrossRefrenceDataForEmailAddressBook(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);

            //// Cross Reference for Email FTP Server Manager Dialog
            GetCrossRefrenceDataForFTPServerManager(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);

            //// Cross Reference for Account Settings Dialog
            GetCrossRefrenceDataForAccountSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);

            //// Cross Reference for Email Settings Dialog
            GetCrossRefrenceDataForEmailSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);

            //// Cross Reference for SNS Settings Dialog
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                GetCrossRefrenceDataForSNSSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                GetCrossRefrenceDataForMultimediaSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }
            //// Cross Reference for FTP File Transfer Settings
            GetCrossRefrenceDataForFTPIndividualSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            //// Cross Reference for BACNet Settings
            if (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null && Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
            {
                GetCrossRefrenceDataForBACNetSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }
            if ((Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType != null) && (Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled()) && (projectCDC.ProjectSettingCDC.IsUseEIP))
            {
                GetCrossRefrenceDataForEtherNetIPSettings(localCrossRefData, ref usedDevices, ref screenName, ref symbolName);
            }

            ////storing CrossRefData Information into a list for Serializing
            foreach (string strSymbolName in localCrossRefData.Keys)
            {
                // Each WNVCrossReference is cast to CrossReferenceData for serialization, and
                // usedCount is the number of entries recorded for the symbol; for example, a
                // symbol with four recorded entries gets usedCount 4.
                List<CrossReferenceData> crossRefList = localCrossRefData[strSymbolName].Select(item => (CrossReferenceData)item).ToList();
                DeviceInfo deviceInfo = new DeviceInfo();
                deviceInfo.symbolName = strSymbolName;
                deviceInfo.usedCount = crossRefList.Count;
                deviceInfo.lstCrossReferenceData = crossRefList;
                nv3CrossRefData.Add(deviceInfo);
            }

            return nv3CrossRefData;
        }

        /// <summary>
        /// Adds one set of references for each system-type address, holding only that address's top
        /// device. The part and screen names are localized email labels, the same for every entry,
        /// and they remain in the caller's ref variables afterwards. Addresses of other types are
        /// skipped.
        /// </summary>
        private void GetCrossRefrenceDataForEmailAddressBook(Dictionary<string, List<WNVCrossReference>> localCrossRefData,
                                                                     ref List<string> usedDevices, ref string prtName, ref string ScreenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_EMAIL_ADDRESS_50");
            ScreenName = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EMAIL_ADDRESS_50");
            foreach (CDC.EMailAddressCDC eMailAddressCDC in Default.projectCDC.EmailAddressBookCDC.EmailAddressList)
            {
                if (eMailAddressCDC.EmailType == CDC.EmailType.System)
                {
                    // A new list for each address means one address's device is not recorded again
                    // with the next; the caller's variable ends up holding the last list.
                    usedDevices = new List<string>();
                    usedDevices.Add(eMailAddressCDC.TopDeviceAddress);
                    SetCrossRefrenceData(localCrossRefData, usedDevices, prtName, ScreenName);
                }
            }
        }

        /// <summary>
        /// Adds references for each FTP server that is set, using the server's own device list. The
        /// screen name comes from a localized template formatted with the server's Number. Servers
        /// that are not set are skipped.
        /// </summary>
        private void GetCrossRefrenceDataForFTPServerManager(Dictionary<string, List<WNVCrossReference>> localCrossRefData,
                                                                       ref List<string> usedDevices, ref string prtName, ref string ScreenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TITLE_50");
            foreach (CDC.FTPServerInfoCDC eachfTPInfoCDC in Default.projectCDC.FTPServerManagerCDC.FTPServerList)
            {
                if (eachfTPInfoCDC.IsFTPServerSet())
                {
                    ScreenName = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_CROSS_SCREENNAME_50");
                    // With a template such as "Server {0}" and Number 2, the screen name becomes
                    // "Server 2".
                    ScreenName = string.Format(ScreenName, eachfTPInfoCDC.Number);
                    // usedDevices is replaced by each server's list, so the last server's list
                    // remains in the caller's variable.
                    usedDevices = eachfTPInfoCDC.GetCrossReferenceInformation();
                    SetCrossRefrenceData(localCrossRefData, usedDevices, prtName, ScreenName);
                }
            }
        }

        /// <summary>
        /// Replaces the project's security screens in a fixed order: delete the existing ones,
        /// collect the security screen list, reuse it, rewrite device addresses from oldTopDevice
        /// to newTopDevice, then save. GlobalFunctions.IsImportSecurityScreens is set to true
        /// before the first step and back to false after the last one.
        /// </summary>
        public void ImportSecurityScreens(string oldTopDevice, string newTopDevice)
        {
            List<string> securityPassWordForNV3 = new List<string>();
            DrawList<IDrawScreen> newScreenList = new DrawList<IDrawScreen>();

            GlobalFunctions.IsImportSecurityScreens = true;
            DeleteSecurityScreens();// delete security screens from the old files
            securityPassWordForNV3 = GetSecurityScreenList();
            ReuseSecurityScreens(securityPassWordForNV3);
            ReplaceDeviceAddressAndRegisterRepresentationForSecurityScreens(oldTopDevice, newTopDevice);
            SaveSecurityScreens();
            GlobalFunctions.IsImportSecurityScreens = false;
        }

        #endregion Create Cross Reference Information
    }
}
