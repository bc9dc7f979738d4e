/*
 * Keeps a per-screen record of which components use device addresses and raises a change event
 * when that record changes, and validates or replaces device addresses across the project's
 * settings, screens, trigger conditions and scripts. RefreshDeviceHolderComponentDict prunes
 * components no longer on the screen, rebuilds each part's found-device data through
 * RefreshDeviceHolderComponent and CheckIfDeviceChangedInComponent, updates the open-user-account
 * flag for the screen and then raises onScreenComponentDeviceChanged. The validation side shares
 * one ValidateDeviceInformation object across all calls: component and setting validation fill its
 * trigger-condition id dictionaries, and ValidateAndReplaceDeviceAddressForTriggerConditions
 * drains and clears them. ValidateAndReplaceDeviceAddressForALL walks project settings first, then
 * trigger conditions, screens and finally scripts.
 */
namespace WindOINV3
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.Data.DataObjects.Screen;
    using WindOINV3.Drawing;
    using WindOINV3.Drawing.Collections;
    using WindOINV3.Drawing.Interfaces;
    using System.Reflection;
    using WindOINV3.GlobalLibrary.WNVGlobalHelper;
    using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
    using WindOINV3.Common.CDC;
    using WindOINV4.TagManager;
    using WindOINV3.Serialization;
    using WindLDR.ScriptManager;
    using WindLDR.ScriptManager.Interfaces;
    using WindOINV3.Common.MultiOIType;

    /// <summary>
    /// class is WNV Screen Entity Manager 
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        #region Check device changed in triggerconditions

        /// <summary>
        /// Used For Checking device changed event
        /// </summary>
        /// <param name="drawScreen"></param>
        public void RefreshDeviceHolderComponentDict(IDrawScreen drawScreen)
        {
            // Locking on this instance stops two refreshes from changing DeviceHolderComponentDict
            // or usedOpenUserAccountSettingsDict at the same time.
            lock (this)
            {

                // Set when pruning drops an entry, meaning a device-holding component has left the
                // screen.
                var isScreenDeviceChanged = false;
                // Top-level components of the screen; groups are opened later, by
                // CollectComponents and the recursive helpers.
                List<IComponent> componentList = (drawScreen.GetComponent() as ScreenPropertyComponent).ComponentsCollection;
                // A screen seen for the first time gets an empty map, so there is nothing to prune
                // and only the refresh below can report a change.
                if (!DeviceHolderComponentDict.ContainsKey(drawScreen))
                {
                    DeviceHolderComponentDict.Add(drawScreen, new Dictionary<IComponent, FIND_DEVICE_STRUCT>());
                }
                else if (DeviceHolderComponentDict[drawScreen].Count > 0)
                {
                    // Only entries whose component is still present on the screen, nested or not,
                    // are copied into this new map.
                    Dictionary<IComponent, FIND_DEVICE_STRUCT> tempDeviceHolderComponentDict = new Dictionary<IComponent, FIND_DEVICE_STRUCT>();
                    List<IComponent> allComponents = new List<IComponent>();
                    // Groups are flattened so that a component nested inside a group still counts
                    // as present.
                    foreach (var comp in componentList)
                    {
                        CollectComponents(comp, allComponents);
                    }
                    // ElementAt walks the dictionary in enumeration order; keys and values are
                    // copied as they are, without recomputing device data.
                    for (int i = 0; i < DeviceHolderComponentDict[drawScreen].Count; i++)
                    {
                        if (allComponents.Contains(DeviceHolderComponentDict[drawScreen].ElementAt(i).Key))
                        {
                            tempDeviceHolderComponentDict.Add(DeviceHolderComponentDict[drawScreen].ElementAt(i).Key, DeviceHolderComponentDict[drawScreen].ElementAt(i).Value);
                        }
                    }
                    // Example: 3 stored entries, one component deleted from the screen, so 2
                    // survive and the counts differ, which marks a change.
                    isScreenDeviceChanged = DeviceHolderComponentDict[drawScreen].Count != tempDeviceHolderComponentDict.Count;
                    DeviceHolderComponentDict[drawScreen] = tempDeviceHolderComponentDict;
                }

                // Set when any component, at any nesting depth, gains, loses or changes its
                // found-device data in the refresh below.
                var isScreenDeviceChanged2 = false;
                int usedOpenUserAccountSettingCount = 0;
                // Each top-level component is both counted for open-user-account commands and
                // refreshed; RefreshDeviceHolderComponent recurses into groups itself.
                foreach (var item in componentList)
                {
                    usedOpenUserAccountSettingCount += CalculateOpenUserAccountScreenCount(item);

                    if (RefreshDeviceHolderComponent(drawScreen, item))
                    {
                        isScreenDeviceChanged2 = true;
                    }
                }

                // The key comes from the screen's Type and Number, so each screen has one flag
                // entry.
                string userAccountScreenKey = WindOINV3.CDC.Helper.GetUserAccountSettingScreenKey(drawScreen.GetComponent().Type, drawScreen.GetComponent().Number);
                // Storing usedOpenUserAccountSettingCount > 0 records only whether at least one
                // command on the screen opens the user account settings screen, not how many.
                if (usedOpenUserAccountSettingsDict.ContainsKey(userAccountScreenKey))
                {
                    usedOpenUserAccountSettingsDict[userAccountScreenKey] = usedOpenUserAccountSettingCount > 0;
                }
                else
                {
                    usedOpenUserAccountSettingsDict.Add(userAccountScreenKey, usedOpenUserAccountSettingCount > 0);
                }

                // One event is raised for the whole screen, whether the change came from pruning,
                // from the refresh or from both.
                if (isScreenDeviceChanged | isScreenDeviceChanged2)
                {
                    TriggerScreenComponentDeviceChangedEvent(drawScreen);
                }
            }
        }

        /// <summary>
        /// Raises onScreenComponentDeviceChanged with the given sender and an empty EventArgs;
        /// nothing happens when no handler is attached.
        /// </summary>
        public void TriggerScreenComponentDeviceChangedEvent(object sender)
        {
            if (this.onScreenComponentDeviceChanged != null)
            {
                this.onScreenComponentDeviceChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Adds the component and, for groups, every nested component to result.
        /// </summary>
        private void CollectComponents(IComponent component, List<IComponent> result)
        {
            // The component is added before its children, so the list holds groups as well as
            // their members.
            result.Add(component);
            if (component is GroupComponent)
            {
                foreach (IComponent subComponent in (component as GroupComponent).ComponentList)
                {
                    CollectComponents(subComponent, result);
                }
            }
        }

        /// <summary>
        /// Counts commands in a component tree whose ScreenCommand is
        /// OPEN_USER_ACCOUNT_SETTINGS_SCREEN, matching on the ComponentType string; any other type
        /// counts as zero. Example: a group holding two goto-screen buttons that both open that
        /// screen gives 2.
        /// </summary>
        private int CalculateOpenUserAccountScreenCount(IComponent com)
        {
            int usedOpenUserAccountSettingCount = 0;
            switch (com.ComponentType)
            {
                //GotoScreen && GotoScreenCommand
                case "GOTOSCREENBUTTON":
                case "GOTOSCREENCOMMAND":
                    // Both goto-screen component types are read as PartObjectComponent with
                    // GotoScreenButtonCDC part data.
                    if ((((com as PartObjectComponent).partDataCDC as WindOINV3.CDC.GotoScreenButtonCDC).ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN))
                    {
                        usedOpenUserAccountSettingCount += 1;
                    }
                    break;
                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    // Of a multi-function button's command list, only the first
                    // GotoScreenButtonCDC decides, so each multi button adds at most one.
                    foreach (PartDataCDC item in ((com as PartObjectComponent).partDataCDC as WindOINV3.CDC.MultiFunctionButtonCDC).LstCommandType)
                    {
                        if (item is GotoScreenButtonCDC)
                        {
                            if ((item as GotoScreenButtonCDC).ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN)
                            {
                                usedOpenUserAccountSettingCount += 1;
                            }
                            // The loop stops at the first goto-screen command whether it matched
                            // or not; later commands in the list are not looked at.
                            break;
                        }
                    }
                    break;
                //Group
                case "GROUP":
                    // Groups add up the counts of their members, recursing to any depth.
                    foreach (var subCom in (com as GroupComponent).ComponentList)
                    {
                        usedOpenUserAccountSettingCount += CalculateOpenUserAccountScreenCount(subCom);
                    }
                    break;
            }
            return usedOpenUserAccountSettingCount;
        }

        /// <summary>
        /// Rebuilds the found-device entry of one part component, or of every part inside a group,
        /// in DeviceHolderComponentDict[drawScreen], and returns true when any entry is added,
        /// removed or judged changed. The screen's map must already exist, as
        /// RefreshDeviceHolderComponentDict makes sure before calling.
        /// </summary>
        private bool RefreshDeviceHolderComponent(IDrawScreen drawScreen, IComponent component)
        {
            var isComponentChanged = false;
            if (component is GroupComponent)
            {
                // Every member is refreshed even after one has reported a change, so all entries
                // end up current.
                foreach (IComponent subComponet in (component as GroupComponent).ComponentList)
                {
                    if (RefreshDeviceHolderComponent(drawScreen, subComponet))
                    {
                        isComponentChanged = true;
                    }
                }
            }
            else if (component is PartObjectComponent)
            {
                // The new struct is built with true when no handler is attached to the
                // device-changed event.
                FIND_DEVICE_STRUCT newFindDeviceStruct = new FIND_DEVICE_STRUCT(this.onScreenComponentDeviceChanged == null);

                var partDataCDC = (component as PartObjectComponent).partDataCDC;

                bool findDevicesInSubComponentResult = false;
                // Line charts have their own search; every other part type uses the general search
                // in its CDC.
                if (partDataCDC.EntityType == eEntityType.E_LINECHART)
                {
                    findDevicesInSubComponentResult = this.GetFoundDeviceDictInLineChartCDC(partDataCDC as WindOINV3.Common.CDC.LineChartCDC, ref newFindDeviceStruct);
                }
                else
                {
                    findDevicesInSubComponentResult = this.GetFoundDeviceDictInCDC(partDataCDC, ref newFindDeviceStruct);
                }

                // A true result means the part uses devices and the new struct describes them;
                // false means it holds none.
                if (findDevicesInSubComponentResult)
                {
                    // A part that had no entry before is new to the map and counts as a change.
                    if (!DeviceHolderComponentDict[drawScreen].ContainsKey(component))
                    {
                        isComponentChanged = true;
                        DeviceHolderComponentDict[drawScreen].Add(component, newFindDeviceStruct);
                    }
                    else
                    {
                        // When the stored entry has FindExitMode set and no handler is attached,
                        // no comparison is made.
                        if (DeviceHolderComponentDict[drawScreen][component].FindExitMode && this.onScreenComponentDeviceChanged == null)
                        {
                            //do nothing!!
                        }
                        else
                        {
                            // The detailed comparison runs only when a handler is attached to
                            // receive the event.
                            if (!isComponentChanged && this.onScreenComponentDeviceChanged != null)
                            {
                                isComponentChanged = CheckIfDeviceChangedInComponent(DeviceHolderComponentDict[drawScreen][component], newFindDeviceStruct);
                            }
                        }

                        // The stored entry is always replaced with the freshly found data, whether
                        // or not a change was reported.
                        DeviceHolderComponentDict[drawScreen][component] = newFindDeviceStruct;
                    }
                }
                else
                {
                    // A part that no longer uses devices is dropped from the map, which counts as
                    // a change only if it had an entry.
                    if (DeviceHolderComponentDict[drawScreen].ContainsKey(component))
                    {
                        isComponentChanged = true;
                        DeviceHolderComponentDict[drawScreen].Remove(component);
                    }
                }
            }
            return isComponentChanged;
        }

        /// <summary>
        /// Returns true when the device data of a component differs between the old and new struct:
        /// different address lists or a different number of device types gives true at once;
        /// different trigger-condition id lists give true only if the condition text behind them
        /// differs; last, each device type's lists of properties are compared by name.
        /// </summary>
        private bool CheckIfDeviceChangedInComponent(FIND_DEVICE_STRUCT oldFindDeviceStruct, FIND_DEVICE_STRUCT newFindDeviceStruct)
        {
            bool isDeviceChanged = false;

            // object.Equals compares by value for boxed numbers and strings, so equal addresses or
            // ids in the same order count as equal.
            Func<object, object, bool> equalsComparer = (oldObj, newObj) => object.Equals(oldObj, newObj);

            if (WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ListEquals(oldFindDeviceStruct.FindDeviceAddressList, newFindDeviceStruct.FindDeviceAddressList, equalsComparer) &&
                oldFindDeviceStruct.FoundDeviceDict.Count == newFindDeviceStruct.FoundDeviceDict.Count)
            {
                // When the id lists differ, the condition texts are looked up and compared, so ids
                // that differ but have the same text are not reported as a change.
                if (!WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ListEquals(oldFindDeviceStruct.FoundInputTriggerConditionIdList, newFindDeviceStruct.FoundInputTriggerConditionIdList, equalsComparer) ||
                    !WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ListEquals(oldFindDeviceStruct.FoundVisibleTriggerConditionIdList, newFindDeviceStruct.FoundVisibleTriggerConditionIdList, equalsComparer))
                {
                    // Input conditions are compared on InputCondition and visible ones on
                    // VisibleCondition; either one differing is enough.
                    isDeviceChanged = CompareTriggerConditionText(oldFindDeviceStruct.FoundInputTriggerConditionIdList, newFindDeviceStruct.FoundInputTriggerConditionIdList, false)
                                        || CompareTriggerConditionText(oldFindDeviceStruct.FoundVisibleTriggerConditionIdList, newFindDeviceStruct.FoundVisibleTriggerConditionIdList, true);
                }
                if (!isDeviceChanged)
                {
                    int deviceType;
                    // Elements are cast to PropertyInfo and compared by Name only, so two lists
                    // naming the same properties in the same order are equal.
                    Func<object, object, bool> nameComparer = (oldObj, newObj) => string.Equals((oldObj as PropertyInfo).Name, (newObj as PropertyInfo).Name);
                    // Device types are taken in the old dictionary's enumeration order and looked
                    // up by key in the new one.
                    for (int i = 0; i < oldFindDeviceStruct.FoundDeviceDict.Count; i++)
                    {
                        deviceType = oldFindDeviceStruct.FoundDeviceDict.Keys.ElementAt(i);
                        // A device type missing from the new data, or holding a different number
                        // of lists, ends the loop as a change.
                        if (newFindDeviceStruct.FoundDeviceDict.ContainsKey(deviceType) &&
                            newFindDeviceStruct.FoundDeviceDict[deviceType].Count == oldFindDeviceStruct.FoundDeviceDict[deviceType].Count)
                        {
                            for (int j = 0; j < oldFindDeviceStruct.FoundDeviceDict[deviceType].Count; j++)
                            {
                                // Lists are paired by enumeration position within each device
                                // type, not by key.
                                if (!WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ListEquals(newFindDeviceStruct.FoundDeviceDict[deviceType].Values.ElementAt(j), oldFindDeviceStruct.FoundDeviceDict[deviceType].Values.ElementAt(j), nameComparer))
                                {
                                    isDeviceChanged = true;
                                    break;
                                }
                            }
                            // Stops the outer loop as soon as any list pair differs.
                            if (isDeviceChanged) break;
                        }
                        else
                        {
                            isDeviceChanged = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Reached when the address lists differ or the number of device types differs.
                isDeviceChanged = true;
            }
            return isDeviceChanged;
        }

        /// <summary>
        /// Compares the text of the trigger condition
        /// </summary>
        /// <param name="oldTriggerConditionIDList">The old trigger condition ID list</param>
        /// <param name="newTriggerConditionIDList">The new trigger condition ID list</param>
        /// <param name="isVisible">if set to <c>true</c> [is visible]</param>
        /// <returns>True if the device is not the same</returns>
        private bool CompareTriggerConditionText(List<ulong> oldTriggerConditionIDList, List<ulong> newTriggerConditionIDList, bool isVisible)
        {
            Func<object, object, bool> conditionCompare;
            if (isVisible)
            {
                // Each id is looked up in the trigger condition settings, so each element
                // comparison does two lookups.
                conditionCompare = (oldObj, newObj) => object.Equals(GetTriggerConditionSettingCDCById((ulong)oldObj).VisibleCondition, GetTriggerConditionSettingCDCById((ulong)newObj).VisibleCondition);
            }
            else
            {
                conditionCompare = (oldObj, newObj) => object.Equals(GetTriggerConditionSettingCDCById((ulong)oldObj).InputCondition, GetTriggerConditionSettingCDCById((ulong)newObj).InputCondition);
            }

            // The result is negated, so true means the texts differ.
            return !WindOINV3.GlobalLibrary.WNVGlobalHelper.WNVHelperFunction.ListEquals(oldTriggerConditionIDList, newTriggerConditionIDList, conditionCompare);
        }

        #endregion

        #region Check and validate device addrss for delete

        /// <summary>
        /// Sets whether the Replace button on the main form's editing panel is enabled.
        /// </summary>
        private void RefreshReplaceStatus(bool isEnabled)
        {
            this.mainForm.nvEditing.BtnReplace.Enabled = isEnabled;
        }

        #region ValidateAndReplaceDeviceAddressForComponent
        /// <summary>
        /// Validates or replaces device addresses in every part of the given list, recursing into
        /// groups with the same validateInfo, and then processes the trigger conditions gathered in
        /// validateInfo. Each nested group call also runs trigger-condition processing at its end,
        /// which handles and clears whatever ids validateInfo holds at that point.
        /// </summary>
        public void ValidateAndReplaceDeviceAddressForComponent(List<IComponent> componentList, ValidateDeviceInformation validateInfo = null)
        {
            // The address-check delegate is set here only when no other code has set it, so an
            // existing delegate is kept.
            if (WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress == null)
            {
                WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.ValidateAndRemoveDeviceAddress;
            }

            // Without a validateInfo from the caller, the mode ValidateAfterSymbolTableChanged is
            // used.
            if (validateInfo == null)
            {
                validateInfo = new ValidateDeviceInformation(GartaVan.Constants.ValidateDeviceMode.ValidateAfterSymbolTableChanged);
            }

            foreach (var component in componentList)
            {
                if (component is GroupComponent)
                {
                    GroupComponent gp = component as GroupComponent;
                    if (gp != null) ValidateAndReplaceDeviceAddressForComponent(gp.ComponentList, validateInfo);
                }
                else if (component is PartObjectComponent)
                {
                    PartObjectComponent poc = component as PartObjectComponent;
                    if (poc != null)
                    {
                        // Every part validates its own addresses first; numeric input and numeric
                        // display parts then also have their arithmetic expressions handled.
                        poc.partDataCDC.ValidateDeviceAddress(validateInfo);

                        if (poc.partDataCDC is NumericalInputCDC)
                        {
                            NumericalInputCDC input = poc.partDataCDC as NumericalInputCDC;
                            ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo, input, input.DataType);
                        }
                        else if (poc.partDataCDC is WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC)
                        {
                            WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC numberDisplay = poc.partDataCDC as WindOINV3.Common.CDC.DataDisplayCDC.NumericDisplayCDC;
                            ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo, numberDisplay, numberDisplay.DataType);
                        }
                    }
                }
            }

            // Runs after all parts in this list so that conditions found by any of them are
            // handled in one pass.
            ValidateAndReplaceDeviceAddressForTriggerConditions(validateInfo);
        }
        #endregion

        #region ValidateAndReplaceDeviceAddressForALL
        /// <summary>
        /// Validates device addresses across the whole project with one shared validateInfo:
        /// project-level settings first, then recipe, mail, FTP, multimedia, sound, email, SNS and
        /// file transfer settings, scripts of the project, the message browser and user manager,
        /// then trigger conditions, every screen's components and finally every script that uses
        /// devices.
        /// </summary>
        public void ValidateAndReplaceDeviceAddressForALL(ValidateDeviceInformation validateInfo)
        {
            // Same lazy setting of the address-check delegate as in
            // ValidateAndReplaceDeviceAddressForComponent.
            if (WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress == null)
            {
                WindOINV3.CDC.Helper.CheckAndRemoveDeviceAddress = WindOINV4.TagManager.NV3HelperFunctions.ValidateAndRemoveDeviceAddress;
            }

            //System Setting
            WNVManager.Default.projectCDC.ProjectSettingCDC.ValidateDeviceAddress(validateInfo);
            // These project settings are always validated, whatever the OI type.
            WNVManager.Default.projectCDC.AlarmLogSettingsCDC.ValidateDeviceAddress(validateInfo);
            WNVManager.Default.projectCDC.ChannelDataSettingCDC.ValidateDeviceAddress(validateInfo);
            WNVManager.Default.projectCDC.PreventiveMaintenanceCDC.ValidateDeviceAddress(validateInfo);

            WNVManager.Default.projectCDC.OperationLogDataCDC.ValidateDeviceAddress(validateInfo);

            //Recipe Setting
            WNVManager.Default.recipeSettingsCDC.ValidateDeviceAddress(validateInfo);

            //Data Copy Setting
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                // Data copy settings are checked only when the current OI type enables data copy,
                // and entries with IsDefault set are skipped.
                foreach (DataCopySettingCDC item in WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList)
                {
                    if (item.IsDefault == false)
                    {
                        item.ValidateDeviceAddress(validateInfo);
                    }
                }
            }


            //Mail Setting(SMTP)
            foreach (EMailAddressCDC item in WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList)
            {
                // Every address-book entry is validated with no filter.
                item.ValidateDeviceAddress(validateInfo);
            }

            //Mail Setting(FTP)
            foreach (FTPServerInfoCDC item in WNVManager.Default.projectCDC.FTPServerManagerCDC.FTPServerList)
            {
                // Every FTP server entry is validated with no filter.
                item.ValidateDeviceAddress(validateInfo);
            }

            //Multimedia Setting
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                // Multimedia settings are validated only when the current OI type enables
                // multimedia.
                WNVManager.Default.MultimediaCDC.ValidateDeviceAddress(validateInfo);
            }

            //Sound Setting
            WNVManager.Default.projectCDC.SoundSettingsCDC.ValidateDeviceAddress(validateInfo);

            // Email Setting
            foreach (EmailSettingsDataRangeCDC item in WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList)
            {
                // Email settings with IsDefault set are skipped.
                if (item.IsDefault == false)
                {
                    item.ValidateDeviceAddress(validateInfo);
                }
            }

            // SNS Setting
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                // SNS settings are validated only when the current OI type enables SNS, and
                // defaults are skipped.
                foreach (SNSSettingsDataRangeCDC item in WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList)
                {
                    if (item.IsDefault == false)
                    {
                        item.ValidateDeviceAddress(validateInfo);
                    }
                }
            }

            // FTP File Transfer
            foreach (FTPFileTransferSettingCDC item in WNVManager.Default.projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList)
            {
                // Only file transfer entries with IsDataSetting set are validated.
                if (item.IsDataSetting == true)
                {
                    item.ValidateDeviceAddress(validateInfo);
                }
            }

            // Project Script List
            var scriptCountOfProject = WNVManager.Default.MultipleProjectScriptCDC.Count;
            // The count is read once before the loop, so scripts are visited by index from 0 up to
            // that count.
            for (int i = 0; i < scriptCountOfProject; i++)
            {
                WNVManager.Default.MultipleProjectScriptCDC[i].ValidateDeviceAddress(validateInfo);
            }

            // Message Browser        
            WNVManager.Default.MessageBrowserCDC.ValidateDeviceAddress(validateInfo);

            // User Manager
            WindOINV3.CDC.UserManagerCDC.Instance.ValidateDeviceAddress(validateInfo);

            // trigger Condition
            ValidateAndReplaceDeviceAddressForTriggerConditions(validateInfo);

            // Screen Component List
            foreach (IDrawScreen screen in this.ScreenList.List)
            {
                // CurrentScreen tells validation which screen is being processed and is reset to
                // null afterwards, so later settings are not tied to the last screen.
                validateInfo.CurrentScreen = screen.GetComponent();
                // Trigger conditions found while walking this screen are handled at the end of
                // that call and cleared before the next screen.
                ValidateAndReplaceDeviceAddressForComponent((screen.GetComponent() as ScreenPropertyComponent).ComponentList, validateInfo);
                validateInfo.CurrentScreen = null;
            }

            // Script
            foreach (int scriptId in WNVManager.Default.ScriptListWNV.Keys)
            {
                var script = WNVManager.Default.ScriptListWNV[scriptId];
                // Scripts with an empty ArrUsedDevicesInfo list are skipped.
                if (script.ArrUsedDevicesInfo.Count > 0)
                {
                    ValidateAndReplaceDeviceAddressForScript(validateInfo, script);
                }
            }
        }
        #endregion

        #region ValidateAndReplaceDeviceAddressForScript

        /// <summary>
        /// Validates or removes device addresses inside one script's text and recompiles it when
        /// needed; returns true only when the script was rewritten and recompiled. Before a device
        /// is deleted, the text is processed directly; in any other mode only scripts whose Error
        /// is "OK" are compiled first, so the helper can reuse the compiler's device index and
        /// filter data.
        /// </summary>
        private bool ValidateAndReplaceDeviceAddressForScript(ValidateDeviceInformation validateInfo, IScript script)
        {
            var scriptAvailable = false;

            if (validateInfo.ValidateMode == GartaVan.Constants.ValidateDeviceMode.ValidateBeforeDeleteDevice)
            {
                // The flag is cleared so that only a removal made while processing this script can
                // set it.
                NV3HelperFunctions.DeviceRemoved = false;

                string scriptData = script.ScriptData;
                // The text is passed by reference and written back to the script afterwards.
                NV3HelperFunctions.ValidateAndRemoveDeviceAddressForScript(validateInfo, ref scriptData);
                script.ScriptData = scriptData;

                // Without a removal the script is left uncompiled and false is returned.
                if (NV3HelperFunctions.DeviceRemoved)
                {
                    //compile script
                    NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);
                    ReCompileScript(script);

                    scriptAvailable = true;
                }
            }
            else
            {
                try
                {
                    // Only scripts with the error text "OK" are processed; any other error value
                    // leaves the script untouched and returns false.
                    if (string.Equals(script.Error, "OK"))
                    {
                        // In this mode delegates are registered against the NV3 symbol table
                        // instead.
                        NV3HelperFunctions.RegisterDelegatesForWNVScript(WNVManager.Default.NV3SymbolTable);

                        string data = script.ScriptData;
                        ScriptManager.ScriptInterfaces.IScriptCode code = script.ScriptCode;
                        string unused = string.Empty;
                        // This compile builds the handler's device index and filter data that the
                        // validation below reuses; CompileWithoutError is on only for this call.
                        ScriptHandler.Instance.CompileWithoutError = true;
                        ScriptHandler.Instance.Compile(data, WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.GetDataType(script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV), WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref code, false, out unused, null, 0);
                        ScriptHandler.Instance.CompileWithoutError = false;
                        //Reuse the values in the script handler dictionary (assuming it is holding the good values)
                        NV3HelperFunctions.ReuseScriptDeviceIndexAndDeviceFiltersDict = ScriptHandler.Instance.DeviceIndexAndDeviceFiltersDict;

                        // Uses the reused dictionary while it is set; the finally block clears it
                        // again.
                        NV3HelperFunctions.ValidateAndRemoveDeviceAddressForScript(validateInfo, ref data);
                        script.ScriptData = data;

                        //compile script
                        ReCompileScript(script);

                        scriptAvailable = true;

                        // The script id is added to the finished list only after a successful
                        // recompile.
                        ScriptManager.ScriptHelper.Default.SetScriptIdToFinishList(script.ScriptId);
                    }
                }
                catch (System.Exception exp)
                {
                    // Any exception is logged and swallowed, so the caller carries on with the
                    // next script and gets false unless the recompile had already finished.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    // Both shared settings are reset even after an exception, so later compiles
                    // and validations do not see this script's state.
                    ScriptHandler.Instance.CompileWithoutError = false;
                    NV3HelperFunctions.ReuseScriptDeviceIndexAndDeviceFiltersDict = null;
                }
            }
            return scriptAvailable;
        }

        #endregion

        #region ValidateAndReplaceDeviceAddressForTriggerConditions
        /// <summary>
        /// Validates and replaces operand addresses of every gathered input and visible trigger
        /// condition, then validates each condition through TriggerConditionManager. Each
        /// dictionary is replaced with an empty one after its loop, so a condition is not processed
        /// twice by later calls.
        /// </summary>
        private void ValidateAndReplaceDeviceAddressForTriggerConditions(ValidateDeviceInformation validateInfo, bool isReplaceSatisfy = true)
        {
            TriggerConditionCDC triggerConditionCDC = null;
            TriggerConditionSettingCDC triggerConditionSettingCDC = null;
            // One error text variable is shared by every ValidateCondition call here and is not
            // read afterwards.
            var triggerConditionErrorText = string.Empty;
            foreach (var key in validateInfo.FoundInputTriggerConditionIdDict.Keys)
            {
                triggerConditionCDC = validateInfo.FoundInputTriggerConditionIdDict[key];
                // The setting is looked up by the same id that keys the dictionary, and the
                // operands are rewritten before the condition is validated.
                triggerConditionSettingCDC = GetTriggerConditionSettingCDCById(key);

                ValidateAndReplaceDeviceAddressForTriggerCondition(validateInfo, triggerConditionCDC, triggerConditionSettingCDC, false, isReplaceSatisfy);

                // The second argument false marks input conditions; the visible loop below passes
                // true.
                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref triggerConditionSettingCDC, ref triggerConditionErrorText, false, true, false);
            }
            validateInfo.FoundInputTriggerConditionIdDict = new Dictionary<ulong, TriggerConditionCDC>();

            foreach (var key in validateInfo.FoundVisibleTriggerConditionIdDict.Keys)
            {
                triggerConditionCDC = validateInfo.FoundVisibleTriggerConditionIdDict[key];
                triggerConditionSettingCDC = GetTriggerConditionSettingCDCById(key);

                ValidateAndReplaceDeviceAddressForTriggerCondition(validateInfo, triggerConditionCDC, triggerConditionSettingCDC, true, isReplaceSatisfy);

                WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.ValidateCondition(ref triggerConditionCDC, ref triggerConditionSettingCDC, ref triggerConditionErrorText, true, true, false);
            }
            validateInfo.FoundVisibleTriggerConditionIdDict = new Dictionary<ulong, TriggerConditionCDC>();
        }


        /// <summary>
        /// Rewrites device-register operands of one condition's input or visible side through
        /// NV3HelperFunctions.ValidateAndRemoveDeviceAddress, then regenerates that side's
        /// condition script. Exceptions are logged and swallowed, so one bad condition does not
        /// stop the others.
        /// </summary>
        private void ValidateAndReplaceDeviceAddressForTriggerCondition(ValidateDeviceInformation validateInfo, TriggerConditionCDC triggerConditionCDC, TriggerConditionSettingCDC triggerConditionSettingCDC, bool isVisible, bool isReplaceSatisfy = true)
        {
            try
            {
                // isVisible selects both the trigger type and the operand list, so input and
                // visible sides never mix.
                eTriggerType triggerType = isVisible ? triggerConditionSettingCDC.VisibleTriggerType : triggerConditionSettingCDC.InputTriggerType;
                List<sTriggerOperandInfo> operands = isVisible ? triggerConditionSettingCDC.arrVisibleOperands : triggerConditionSettingCDC.arrInputOperands;

                bool isOperandChanged = false;
                string deviceType = string.Empty;
                // Trigger types not listed leave isOperandChanged false, so their operands are
                // never touched.
                switch (triggerType)
                {
                    case WindOINV3.CDC.eTriggerType.E_SATISFY_THE_CONDITION:
                    case WindOINV3.CDC.eTriggerType.E_RISING_EDGE:
                    case WindOINV3.CDC.eTriggerType.E_FALLING_EDGE:
                    case WindOINV3.CDC.eTriggerType.ONANDOFF:
                        // These types are always processed, with the "BIT_R_RW" filter.
                        isOperandChanged = true;
                        deviceType = "BIT_R_RW";
                        break;

                    case WindOINV3.CDC.eTriggerType.VOLTAGE_OUT_OF_RANGE:
                    case WindOINV3.CDC.eTriggerType.REMAINING_AGINGTEST_DURATION:
                        // These types are processed with the "ALL" filter only when
                        // isReplaceSatisfy is true, which is the default.
                        isOperandChanged = isReplaceSatisfy;
                        deviceType = "ALL";
                        break;

                }

                // An empty operand list skips both the rewrite and the script regeneration.
                if (isOperandChanged && operands.Count > 0)
                {
                    for (int i = 0; i < operands.Count; i++)
                    {
                        // Only device-register operands carry an address; other operand types are
                        // left as they are.
                        if (operands[i].m_eTriggerOperand == eTriggerOperandType.DEVICE_REGISTER)
                        {
                            // Changes go to a copy that is written back into the list slot, so the
                            // list holds the updated operand.
                            sTriggerOperandInfo operand = new sTriggerOperandInfo(operands[i]);

                            string deviceAddress = operand.strDeviceID;
                            // The filter for internal devices only comes from the condition's
                            // visible or input setting, matching the side being processed.
                            NV3HelperFunctions.ValidateAndRemoveDeviceAddress(ref deviceAddress, deviceType, validateInfo, isVisible ? triggerConditionCDC.InternalVisibleDeviceOnly : triggerConditionCDC.InternalInputDeviceOnly);
                            operand.strDeviceID = deviceAddress;
                            // strDeviceID and m_sVal both take the resulting address, so they stay
                            // equal after the rewrite.
                            operand.m_sVal = deviceAddress;

                            operands[i] = operand;
                        }
                    }

                    // The condition script is regenerated whenever operands were processed, even
                    // if no address changed.
                    if (isVisible)
                    {
                        triggerConditionSettingCDC.VisibleCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerVisibleConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                    }
                    else
                    {
                        triggerConditionSettingCDC.InputCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(triggerConditionCDC.DeviceORTriggerCondtnID, true);
                    }
                } // if is changed
            }
            catch (System.Exception exp)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
        #endregion

        #region ValidateAndReplaceDeviceAddressForArithmaticOperation
        /// <summary>
        /// Handles the display and input arithmetic expressions of a numeric part; each is
        /// processed only when its check state is E_CHECKED and its expression text is not null or
        /// empty.
        /// </summary>
        private void ValidateAndReplaceDeviceAddressForArithmaticOperation(ValidateDeviceInformation validateInfo, PartDataCDC cdc, eDataType dataType)
        {
            // The empty list is used only when neither expression qualifies, and then nothing is
            // assigned back.
            List<string> deviceAddressArrayForNVS = new List<string>();
            if (cdc.DisplayArithmatic == eCheckState.E_CHECKED && (!string.IsNullOrEmpty(cdc.Display_Arithmatic)))
            {
                // The list read from the property is handed to the string overload along with the
                // expression, and is then assigned back to the property.
                deviceAddressArrayForNVS = cdc.DisplayDeviceIDArr;
                cdc.Display_Arithmatic = ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo, cdc.Display_Arithmatic, dataType, deviceAddressArrayForNVS);
                cdc.DisplayDeviceIDArr = deviceAddressArrayForNVS;
            }

            if (cdc.InputArithmatic == eCheckState.E_CHECKED && (!string.IsNullOrEmpty(cdc.Input_Arithmatic)))
            {
                // The same variable is reused for the input side, now holding the input address
                // list.
                deviceAddressArrayForNVS = cdc.InputDeviceIDArr;
                cdc.Input_Arithmatic = ValidateAndReplaceDeviceAddressForArithmaticOperation(validateInfo, cdc.Input_Arithmatic, dataType, deviceAddressArrayForNVS);
                cdc.InputDeviceIDArr = deviceAddressArrayForNVS;
            }
        }
        #endregion

        #endregion

    }
}
