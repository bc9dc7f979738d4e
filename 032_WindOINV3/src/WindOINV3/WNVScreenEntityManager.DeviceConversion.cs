/*
 * Collects every device address the project uses and converts each one when the communication
 * device or driver documents change, either across the whole project or only for pasted clipboard
 * components. GetAllFoundDeviceDict fills one FIND_DEVICE_STRUCT, passed by reference, from the
 * screens and then from each configured settings source. ValidateDevicesForConvert sends each
 * found address to one of two CheckNeedToConvertDevice overloads, chosen by
 * GlobalFunctions.IsCopyPaste, and builds an old-to-new address map that the ValidateAndReplace
 * methods apply. The project path reads the tceBackDocument, tceBackNameForNew and
 * backForNetWorkList fields, so these must already be filled for the old and new documents before
 * conversion runs. The file also refills the active-user combo boxes from the user manager and
 * sets whether they are enabled.
 */
#region Namespace imports

using System;
using System.Collections.Generic;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Interfaces;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.ConfigurationManager;
using GartaVan.NV4Device;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using System.Diagnostics;
using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.Windows.Forms;
using GartaVan.Constants;
using WindOINV3.Serialization;
using CoreTweet;
using WindOINV3.Global;
using GartaVan;
using WindOINV4.TagManager;
using TCE;
using System.Reflection;
using WindOINV3.CDC;
using Common.Defines;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using System.Data;
using CommonClasses;
using WindOINV3.DeviceCommunication;
using WindLDR.Globals.Functions;

#endregion

namespace WindOINV3
{
   #region Class WNVScreenEntityManager
   public partial class WNVScreenEntityManager
   {
        /// <summary>
        /// Lets a bare arithmetic expression go through the script address validator. The
        /// expression is wrapped as a one-line script, validated and rewritten, and then unwrapped.
        /// If validation returns false or throws before the rewrite, the original conditionText is
        /// returned unchanged.
        /// </summary>
        private string ValidateAndReplaceDeviceAddressForArithmaticOperation(ValidateDeviceInformation validateInfo, string conditionText, eDataType dataType, List<string> usedDeviceList)
        {
            string strResult = conditionText;
            try
            {
                // The validator works on whole script statements, so the expression is turned into
                // an assignment to RETURN that ends with a semicolon.
                string strScript = "RETURN = " + conditionText + ";";

                WindLDR.ScriptManager.ScriptClass.Script script = new WindLDR.ScriptManager.ScriptClass.Script();
                script.ScriptData = strScript;
                script.ScriptDataType = Helper.GetScriptDataType(dataType);
                script.Error = "OK";
                if (ValidateAndReplaceDeviceAddressForScript(validateInfo, script))
                {
                    // This strips the 9-character "RETURN = " prefix and the trailing ";". For
                    // example, "RETURN = D0+1;" has length 14, so Substring(9, 14 - 1 - 9 = 4)
                    // gives "D0+1". This relies on the rewrite keeping that prefix and suffix.
                    strResult = script.ScriptData.Substring("RETURN = ".Length, script.ScriptData.Length - ";".Length - "RETURN = ".Length);
                    if (usedDeviceList != null)
                    {
                        usedDeviceList.Clear();
                        // The caller's list is replaced, not appended to, with the device names
                        // the script recorded under its own ScriptId. If this lookup throws, the
                        // exception is logged and the rewritten text from the step above is still
                        // returned.
                        usedDeviceList.AddRange(script.ArrUsedDevicesInfo[script.ScriptId].Select(item => item.m_sDeviceName));
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown, so callers always get a string back.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            return strResult;
        }
        
      #region Public Method

        /// <summary>
        /// reCompile  full script and LadderGraph .
        /// </summary>
        /// <param name="script"> script  to update for full script and ladder graph</param>
        private void ReCompileScript(IScript script)
        {
            // Recompiles with the project's current maximum LKR and LK addresses taken from the
            // serialization manager, so the result follows those limits.
            WindLDR.ScriptManager.ScriptHandler.Instance.ReCompileScript(script, true, false,
                Serialization.SerializationManager.Default.MaxLKRAddress, Serialization.SerializationManager.Default.MaxLKAddress, null);
        }

        /// <summary>
        /// Scan all device in all screens and load to a dictionary for next items
        /// </summary>
        public FIND_DEVICE_STRUCT GetAllFoundDeviceDict()
        {
            //PERFORM COMMUNICATION FIND DEVICE
             FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(new List<string>(), new List<IDevice>(), true);


            // Screens are always scanned first. Each source below is scanned only when
            // IsCDCNameExistInList accepts it, and every scan appends into the same struct passed
            // by reference.
            GetFoundDeviceDictInListScreen(ScreenList.List, ref findDeviceStruct);
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.LstCommunicationDriver))
            {
                GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.LstCommunicationDriver, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.CommunicationInterface))
            {
                // The guard tests CommunicationInterface itself, but the list that is actually
                // scanned is its InterfaceBaseCDC.
                GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.MQTTTableLocal))
            {
                GetFoundDeviceDictInMQTTSettings(ref findDeviceStruct);
            }

            if (IsCDCNameExistInList(WNVManager.Default.alarmlogSettingsCDC))
            {
                GetFoundDeviceDictInAlarmLogSettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.ChannelDataSettingsCDC))
            {
                GetFoundDeviceDictInDataLogSettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList))
            {
                GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList))
            {
                GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList))
            {
                GetFoundDeviceDictInDataCopySettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.FtpFileTransferCDC))
            {
                GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.recipeSettingsCDC))
            {
                GetFoundDeviceDictInRecipeSettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.MultimediaCDC))
            {
                GetFoundDeviceDictInMultimediaSettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.SoundSettingsCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.SoundSettingsCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.MessageBrowserCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.MessageBrowserCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.EmailAddressBookCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.EmailAddressBookCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectCDC.FTPServerManagerCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.FTPServerManagerCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.ScriptListWNV))
            {
                // The two null arguments make the script manager scan run without the extra
                // filters the other overload parameters allow.
                GetFoundDeviceDictInScriptManager(ref findDeviceStruct, null, null);
            }
            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.UserCommunicationCDC))
            {
                GetFoundDeviceDictInUserCommunicationSettings(ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.operationLogDataCDC))
            {
                GetFoundDeviceDictInCDC(WNVManager.Default.operationLogDataCDC, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(WNVManager.Default.PreventiveMaintenanceCDC))
            {
                GetFoundDeviceDictInListCDC(WNVManager.Default.PreventiveMaintenanceCDC.PreventiveMaintananceArray, ref findDeviceStruct);
            }
            if (IsCDCNameExistInList(UserManagerCDC.Instance))
            {
                GetFoundDeviceDictInCDC(UserManagerCDC.Instance, ref findDeviceStruct);
            }

            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.EIPDataTable))
            {
                GetFoundDeviceDictInEIPData(WNVManager.Default.projectSettingCDC.EIPDataTable, ref findDeviceStruct);
            }

            if (IsCDCNameExistInList(WNVManager.Default.projectSettingCDC.BACNetDataTable))
            {
                GetFoundDeviceDictInBACNet(WNVManager.Default.projectSettingCDC.BACNetDataTable, ref findDeviceStruct);
            }

            if (IsCDCNameExistInList(WNVManager.Default.MultipleProjectScriptCDC))
            {
                GetFoundDeviceDictInGlobalScript(ref findDeviceStruct);
            }
            // Trigger conditions are scanned every time with no guard, and they are scanned last.
            GetFoundDeviceDictInTriggerCondition(ref findDeviceStruct, false, null);

            return findDeviceStruct;
        }

        /// <summary>
        /// Fills the active user lists of the status bar, the ribbon and the quick access toolbar.
        /// </summary>
        /// <param name="isToRefeshQat">true to refresh the active user lists of the quick access toolbar as well</param>
        public void AddUserIntoSecurityGrpToStatusBar(bool isToRefeshQat = true)
        {
            // The fixed default-user entry comes from the localized resource string. It is always
            // placed first in every list.
            string defaultUserName = string.Empty;
            defaultUserName = XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_DEFAULT_CURRENT_USER_ACCOUNT_50");
            // The selection-changed handlers are detached so that clearing, refilling and
            // resetting the selection below do not fire them. They are attached again at the end
            // of the method.
            mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndexChanged -= new EventHandler(mainForm.cmbBxItmWNVStbrActiveUser_SelectedIndexChanged);
            mainForm.nvScreens.ComboBoxActiveUser.SelectedIndexChanged -= new EventHandler(mainForm.ComboBoxActiveUser_SelectedIndexChanged);
            DevComponents.DotNetBar.ComboBoxItem qatActiveUserComboBox = null;
            DevComponents.DotNetBar.ComboBoxItem qatViewScreensActiveUserComboBox = null;
            // The quick access toolbar copies are found by name. One is a combo box with the same
            // name as the ribbon's ComboBoxActiveUser. The other lives inside the "qt_" copy of
            // the view-screens ribbon bar, reached through its first nested sub-item's hosted
            // control. If isToRefeshQat is false, both locals stay null and the toolbar lists are
            // left untouched.
            if (isToRefeshQat)
            {
                foreach (BaseItem qatItem in mainForm.ribbonMain.QuickToolbarItems)
                {
                    if (qatItem.Name == mainForm.nvScreens.ComboBoxActiveUser.Name)
                    {
                        qatActiveUserComboBox = (DevComponents.DotNetBar.ComboBoxItem)qatItem;
                        qatActiveUserComboBox.Items.Clear();
                    }
                    else if (qatItem.Name == "qt_" + mainForm.nvScreens.RibbonBarViewScreens.Name)
                    {
                        RibbonBar viewScreensRibbonBar = (RibbonBar)((ControlContainerItem)qatItem.SubItems[0].SubItems[0]).Control;
                        qatViewScreensActiveUserComboBox = (DevComponents.DotNetBar.ComboBoxItem)viewScreensRibbonBar.GetItem(mainForm.nvScreens.ComboBoxActiveUser.Name);
                        qatViewScreensActiveUserComboBox.Items.Clear();
                    }
                }
            }
            mainForm.cmbBxItmWNVStbrActiveUser.Items.Clear();
            mainForm.nvScreens.ComboBoxActiveUser.Items.Clear();
            // The list was just cleared, so this check always passes. That keeps the default user
            // at index 0, which ResetActiveUser relies on.
            if (!mainForm.cmbBxItmWNVStbrActiveUser.Items.Contains(defaultUserName))
            {
                mainForm.cmbBxItmWNVStbrActiveUser.Items.Add(defaultUserName);
                mainForm.nvScreens.ComboBoxActiveUser.Items.Add(defaultUserName);
                if (qatActiveUserComboBox != null)
                {
                    qatActiveUserComboBox.Items.Add(defaultUserName);
                }
                if (qatViewScreensActiveUserComboBox != null)
                {
                    qatViewScreensActiveUserComboBox.Items.Add(defaultUserName);
                }
            }
            // Each user name is added once and in the same order to every list, so an index means
            // the same user in all of them.
            foreach (UserPasswordCDC userPassword in UserManagerCDC.Instance.UserPasswordCDCArry)
            {
                if (!mainForm.cmbBxItmWNVStbrActiveUser.Items.Contains(userPassword.UserName))
                {
                    mainForm.cmbBxItmWNVStbrActiveUser.Items.Add(userPassword.UserName);
                    mainForm.nvScreens.ComboBoxActiveUser.Items.Add(userPassword.UserName);
                    if (qatActiveUserComboBox != null)
                    {
                        qatActiveUserComboBox.Items.Add(userPassword.UserName);
                    }
                    if (qatViewScreensActiveUserComboBox != null)
                    {
                        qatViewScreensActiveUserComboBox.Items.Add(userPassword.UserName);
                    }
                }
            }
            // The default user is selected when nothing is selected or when security functions are
            // turned off.
            if (mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndex == -1 || !UserManagerCDC.Instance.UseSecurityFunctions)
            {
                ResetActiveUser();
            }
            // There are three cases. With security off, all user and show/hide controls are
            // disabled. With security on and an active screen, they are all enabled. With security
            // on and no active screen, only the two show/hide check boxes are disabled and the
            // user combo boxes keep their current state.
            if (!UserManagerCDC.Instance.UseSecurityFunctions)
            {
                mainForm.cmbBxItmWNVStbrActiveUser.Enabled = false;
                mainForm.nvScreens.ComboBoxActiveUser.Enabled = false;
                mainForm.nvShowHide.CheckBoxDisplay.Enabled = false;
                mainForm.nvShowHide.CheckBoxInput.Enabled = false;
            }
            else if (WNVManager.Default.ActiveScreen != null)
            {
                mainForm.cmbBxItmWNVStbrActiveUser.Enabled = true;
                mainForm.nvScreens.ComboBoxActiveUser.Enabled = true;
                mainForm.nvShowHide.CheckBoxDisplay.Enabled = true;
                mainForm.nvShowHide.CheckBoxInput.Enabled = true;
            }
            else
            {
                mainForm.nvShowHide.CheckBoxDisplay.Enabled = false;
                mainForm.nvShowHide.CheckBoxInput.Enabled = false;
            }
            mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndexChanged += new EventHandler(mainForm.cmbBxItmWNVStbrActiveUser_SelectedIndexChanged);
            mainForm.nvScreens.ComboBoxActiveUser.SelectedIndexChanged += new EventHandler(mainForm.ComboBoxActiveUser_SelectedIndexChanged);
        }

        /// <summary>
        /// Selects the default user as the active user.
        /// </summary>
        private void ResetActiveUser()
        {
            // Index 0 is the default user that AddUserIntoSecurityGrpToStatusBar always inserts
            // first. If the list is empty, this fails.
            mainForm.cmbBxItmWNVStbrActiveUser.SelectedIndex = 0;
            mainForm.nvScreens.ComboBoxActiveUser.SelectedIndex = 0;
            mainForm.SetUsernameFromRibbon(mainForm.cmbBxItmWNVStbrActiveUser.SelectedItem.ToString());
        }

        /// <summary>
        /// Validates the current devices for conversion.
        /// </summary>
        public bool ValidateDevicesForConvert(FIND_DEVICE_STRUCT findDeviceStruct, DataForClipboard dataForClipboard = null, bool isFromProjectSettings = false)
        {


            // Becomes true when any address must change but has no replacement (an empty new
            // address), or when replacement removed a device. This value is also what the method
            // returns.
            bool isDeviceWithProperInfoButNotValid = false;
            
            ConvertConstant.ConvertDeviceStruct convertDeviceStruct;
            Dictionary<string, string> originalNewDeviceAddressMap = new Dictionary<string, string>();
            List<string> oldDeviceAddressList = new List<string>();
            // Copy-paste compares the source and target projects' documents using the clipboard
            // data. Otherwise, addresses are compared between the backed-up and the new device
            // documents.
            foreach (string item in findDeviceStruct.FindDeviceAddressList)
            {
                if (GlobalFunctions.IsCopyPaste)
                {

                    convertDeviceStruct = CheckNeedToConvertDevice(item, dataForClipboard);
                }
                else
                {
                    convertDeviceStruct = CheckNeedToConvertDevice(item);
                }


                if (convertDeviceStruct.isNeedtoChange)
                {
                    // An empty new address marks a device that cannot be mapped to the new
                    // settings.
                    isDeviceWithProperInfoButNotValid |= string.IsNullOrEmpty(convertDeviceStruct.newDeviceAddress);
                    oldDeviceAddressList.Add(convertDeviceStruct.oldDeviceAddress);
                    // Every address that needs a change goes into the old list. Only addresses
                    // whose text actually changes go into the map, because Dictionary.Add throws
                    // on a repeated key. This means the found list must hold each address once.
                    if (convertDeviceStruct.oldDeviceAddress != convertDeviceStruct.newDeviceAddress)
                    {
                        originalNewDeviceAddressMap.Add(convertDeviceStruct.oldDeviceAddress, convertDeviceStruct.newDeviceAddress);
                    }

                }
            }
            if (oldDeviceAddressList.Count > 0)
            {
                ValidateDeviceInformation validateInfo = new ValidateDeviceInformation(
                    ValidateDeviceMode.DEVICE_ADDRESS_BY_INDEX, oldDeviceAddressList, originalNewDeviceAddressMap);
                if (GlobalFunctions.IsCopyPaste)
                {
                    // In copy-paste, only the selected clipboard components are rewritten. The
                    // validation info is stored in ValidateInfoOfScriptInCopyPaste.
                    ValidateAndReplaceDeviceAddressForComponent(dataForClipboard.LstSelectedComponent, validateInfo);
                    isDeviceWithProperInfoButNotValid |= validateInfo.AnyDeviceRemoved;
                    ValidateInfoOfScriptInCopyPaste = validateInfo;
                }
                else
                {
                    // Outside copy-paste, the replacement is applied to every device-holding item
                    // in the project.
                    ValidateAndReplaceDeviceAddressForALL(validateInfo);
                }
                isDeviceWithProperInfoButNotValid |= validateInfo.AnyDeviceRemoved;
            }

            // The warning and the project validation run only outside copy-paste.
            // IsErrorMessageShown is set before the validation call so that the same error is not
            // shown again.
            if (isDeviceWithProperInfoButNotValid &&  !GlobalFunctions.IsCopyPaste)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_CONVERT_COMMUNICATION_WARNNING_MESSAGE"), "WindO/I-NV4",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //To avoid multiple error message is dislayed on running of NVRt of NVmini
                WINDLDR.MainController.mainForm.IsErrorMessageShown = true;
                //call validate project to zoom new added symbol on screen if any
                WINDLDR.MainController.mainForm.ValidateProjectBeforeDownloading(true, isFromProjectSettings);
            }
            // After a project conversion, every screen is flagged as modified and not internally
            // saved, so all of them are treated as changed.
            if (!GlobalFunctions.IsCopyPaste)
            {
                foreach (var item in ScreenList.List)
                {
                    item.GetComponent().IsModified = true;
                    item.GetComponent().IsScreenInternallySaved = false;
                }
            }


            // A false result means every required change had a valid replacement and no device was
            // removed.
            return isDeviceWithProperInfoButNotValid;
        }

        /// <summary>
        /// Returns the address unchanged unless the property is a key in the removal dictionary, in
        /// which case it returns an empty string. A null dictionary keeps every address.
        /// </summary>
        private string CheckIfNeedToRemoveDevice(string deviceAddress, PropertyInfo property,
            Dictionary<PropertyInfo, List<string>> needToRemoveDevicePropertyInfoDict)
        {
            string ret = string.Empty;
            if ((needToRemoveDevicePropertyInfoDict == null) || (needToRemoveDevicePropertyInfoDict != null && !needToRemoveDevicePropertyInfoDict.ContainsKey(property)))
            {
                ret = deviceAddress;
            }

            return ret;
        }

        /// <summary>
        /// This is the copy-paste version. deviceDoc is resolved through
        /// ReuseProjectExternalCommunicationDocuments, and clipboardDoc is resolved with null,
        /// meaning the current documents. For tag-based and DRAVEVIO protocols, the address is kept
        /// only when both sides use the same kind; if only one side uses it, the address is
        /// cleared. Host addresses only get their LK and LKR ranges trimmed.
        /// </summary>
        private ConvertConstant.ConvertDeviceStruct CheckNeedToConvertDevice(string oldDeviceAddr, DataForClipboard dataForClipboard)
        {
            ConvertConstant.ConvertDeviceStruct ret = new ConvertConstant.ConvertDeviceStruct();
            String newDeviceAddr = oldDeviceAddr;
            bool isInvalidDeviceForDevice = false;
            string programNameFromDevice = string.Empty;
            string programNameFromClipboard = string.Empty;
            bool isChangeToDeviceList = false;
            bool isTagDevice = false;
            if (!NV3HelperFunctions.CheckForHostDevice(oldDeviceAddr))
            {
                global::Data.Core.Document deviceDoc;
                NV3HelperFunctions.GetProgramFileNameForDeviceAddress(oldDeviceAddr, out deviceDoc, true, NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments);
                global::Data.Core.Document clipboardDoc;
                NV3HelperFunctions.GetProgramFileNameForDeviceAddress(oldDeviceAddr, out clipboardDoc, true, null);
                // The order of these branches matters. AB native tag is tested before Micro800
                // controller tag, and both are tested before DRAVEVIO, so a document matching an
                // earlier test never reaches a later one.
                if (deviceDoc != null && deviceDoc.PrgFile.IsABNativeTag())//TOT112_ABNativeTag
                {
                    if (clipboardDoc != null && clipboardDoc.PrgFile.IsABNativeTag())
                    {
                        // A tag address on both sides keeps its text, but it is still forced into
                        // the change list, and no new symbol is created for it below.
                        isTagDevice = true;
                        isChangeToDeviceList = true;
                    }
                    else
                    {
                        newDeviceAddr = string.Empty;
                    }
                }
                //TOT312_ABNativeTag_1
                else if (clipboardDoc != null && clipboardDoc.PrgFile.IsABNativeTag())
                {
                    newDeviceAddr = string.Empty;
                }
                //TOT312_ABNativeTag_1
                else if (deviceDoc != null && deviceDoc.PrgFile.IsABMicro800ControllerTag())
                {
                    if (clipboardDoc != null && clipboardDoc.PrgFile.IsABMicro800ControllerTag())
                    {
                        isTagDevice = true;
                        isChangeToDeviceList = true;
                    }
                    else
                    {
                        newDeviceAddr = string.Empty;
                    }
                }
                else if (clipboardDoc != null && clipboardDoc.PrgFile.IsABMicro800ControllerTag())
                {
                    newDeviceAddr = string.Empty;
                }
                else if(deviceDoc != null && deviceDoc.PrgFile.IsDRAVEVIOProtocol())
                {
                    if (clipboardDoc != null && clipboardDoc.PrgFile.IsDRAVEVIOProtocol())
                    {
                        isChangeToDeviceList = true;
                    }
                    else
                    {
                        newDeviceAddr = string.Empty;
                    }
                }
                else if (clipboardDoc != null && clipboardDoc.PrgFile.IsDRAVEVIOProtocol())
                {
                    newDeviceAddr = string.Empty;
                }
                else
                {
                    // For an ordinary device, the registered device is looked up in the reused
                    // project's device list. If none is found, the address stays the same and no
                    // change is reported.
                    WindLDR.Globals.RegisteredDeviceCDC sourceSavedDevice = NV3HelperFunctions.GetSavedDeviceCDCInUsedDeviceList(oldDeviceAddr, NV3HelperFunctions.ReuseProjectDeviceList, NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments, false);
                    if (sourceSavedDevice != null)
                    {
                        DeviceProperty sourceDeviceProperty = NV3HelperFunctions.FindDevProperty(sourceSavedDevice.DeviceID, sourceSavedDevice.PortNo, out isInvalidDeviceForDevice, out programNameFromDevice, NV3HelperFunctions.ReuseProjectExternalCommunicationDocuments);
                        DeviceProperty targetDeviceProperty = NV3HelperFunctions.FindDevProperty(sourceSavedDevice.DeviceID, sourceSavedDevice.PortNo, out isInvalidDeviceForDevice, out programNameFromDevice, null);
                        // The same DeviceID and PortNo are resolved in both document sets. The
                        // address is rebuilt only when both properties exist and their WordBit
                        // values match; otherwise it is cleared.
                        if (sourceDeviceProperty != null && targetDeviceProperty != null && string.Equals(sourceDeviceProperty.WordBit, targetDeviceProperty.WordBit))
                        {
                            // The address is rebuilt from the registered device. It is then
                            // checked in TCE against "ALL", and a failed check clears it.
                            newDeviceAddr = NV3HelperFunctions.GetCDCDeviceAddressByDeviceCDC(sourceSavedDevice, ref isInvalidDeviceForDevice);
                            if (!NV3HelperFunctions.ValidateDeviceAddressInTCE(newDeviceAddr, "ALL", out programNameFromClipboard, true, false))
                            {
                                newDeviceAddr = string.Empty;
                            }
                            else
                            {
                                isChangeToDeviceList = true;
                            }
                        }
                        else
                        {
                            newDeviceAddr = string.Empty;
                        }
                    }
                }
            }
            else
            {
                // A host device keeps its address unless it falls outside the project's maximum
                // LKR or LK address, in which case this call changes it.
                NV3HelperFunctions.RemoveInvalidLKAndLKRDeviceAddress(ref newDeviceAddr, WNVManager.Default.projectSettingCDC.MaxLKRAddress, WNVManager.Default.projectSettingCDC.MaxLKAddress);
            }

            // The non-short-circuit | evaluates both tests. A change is reported when the text
            // differs or when a branch above forced it, even if the text is identical.
            if (!string.Equals(newDeviceAddr, oldDeviceAddr) | isChangeToDeviceList)
            {
                ret.isNeedtoChange = true;
                ret.newDeviceAddress = newDeviceAddr;
                ret.oldDeviceAddress = oldDeviceAddr;
            }
            else
            {
                ret.isNeedtoChange = false;
            }
            // Every non-tag result is handed to CheckAndAddNewSymbolForCDCDevice, including an
            // address that did not change.
            if (!isTagDevice)
            {
                WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(newDeviceAddr);
            }
            return ret;

        }

        /// <summary>
        /// Records the property whose device can no longer be used with the new device property.
        /// </summary>
        private void CheckAndAddRemoveDeviceInfo(object propertyOwner, PropertyInfo propertyInfo, DeviceProperty oldDeviceProp, DeviceProperty newDeviceProp,
            WindLDR.Globals.RegisteredDeviceCDC deviceCDC, Dictionary<PropertyInfo, List<string>> needToRemoveDevicePropertyInfoDict)
        {
            // The property must carry a WNVDeviceAttribute. The struct path checks this with
            // IsDefined before calling in.
            WNVDeviceAttribute deviceAttribute = Attribute.GetCustomAttribute(propertyInfo, typeof(WNVDeviceAttribute)) as WNVDeviceAttribute;
            // A read-write filter cannot point at a device that is read-only under the new
            // property. Both filter names are recorded, and the method stops here.
            if (string.Equals(deviceAttribute.DeviceTypeFilter, "BIT_RW") || string.Equals(deviceAttribute.DeviceTypeFilter, "WORD_RW"))
            {
                if (newDeviceProp.IsReadOnly)
                {
                    needToRemoveDevicePropertyInfoDict.Add(propertyInfo, new List<string>() { "BIT_RW", "WORD_RW" });
                    return;
                }
            }
            if (string.Equals(deviceAttribute.DeviceTypeFilter, "BIT_RW"))
            {
                // This case is an old bit device, or a word device with a bit position (Bit not
                // equal to 255). Such a device cannot move to a new BWord device, so only the
                // BIT_RW filter is recorded.
                if (string.Equals(oldDeviceProp.WordBit, global::Common.Defines.CONST.BIT) || (string.Equals(oldDeviceProp.WordBit, "Word") && deviceCDC.Bit != 255))
                {
                    if (string.Equals(newDeviceProp.BOrDWord, "BWord"))
                    {
                        needToRemoveDevicePropertyInfoDict.Add(propertyInfo, new List<string>() { "BIT_RW" });
                        return;
                    }
                }
            }
            // Properties without a filter may hold nested structures. Those are walked one element
            // at a time through CheckAndAddRemoveDeviceInfoForStruct, which calls back into this
            // method, so nesting of any depth is covered.
            if (string.IsNullOrEmpty(deviceAttribute.DeviceTypeFilter))
            {
                if (string.Equals(deviceAttribute.DeviceType, "Struct"))
                {
                    object structValue = propertyInfo.GetValue(propertyOwner, new object[0]);
                    CheckAndAddRemoveDeviceInfoForStruct(structValue, oldDeviceProp, newDeviceProp, deviceCDC, needToRemoveDevicePropertyInfoDict);
                    return;
                }
                if (string.Equals(deviceAttribute.DeviceType, "List Struct"))
                {
                    System.Collections.IList structList = propertyInfo.GetValue(propertyOwner, new object[0]) as System.Collections.IList;
                    for (int i = 0; i < structList.Count; i++)
                    {
                        CheckAndAddRemoveDeviceInfoForStruct(structList[i], oldDeviceProp, newDeviceProp, deviceCDC, needToRemoveDevicePropertyInfoDict);
                    }
                }
            }
        }

        private void CheckAndAddRemoveDeviceInfoForStruct(object structObject, DeviceProperty oldDeviceProp, DeviceProperty newDeviceProp,
            WindLDR.Globals.RegisteredDeviceCDC deviceCDC, Dictionary<PropertyInfo, List<string>> needToRemoveDevicePropertyInfoDict)
        {
            // Only public properties marked with WNVDeviceAttribute are checked. Any other
            // property of the structure is ignored.
            foreach (PropertyInfo prop in structObject.GetType().GetProperties())
            {
                if (Attribute.IsDefined(prop, typeof(WNVDeviceAttribute)))
                {
                    CheckAndAddRemoveDeviceInfo(structObject, prop, oldDeviceProp, newDeviceProp, deviceCDC, needToRemoveDevicePropertyInfoDict);
                }
            }
        }

        /// <summary>
        /// Check and convert device if convert is needed.
        /// </summary>
        private ConvertConstant.ConvertDeviceStruct CheckNeedToConvertDevice(string tagDevice)
        {
            // This is the project conversion version. An address without a colon has no external
            // device prefix, so it is left alone. A prefixed address is compared between the old
            // and new document for that prefix.
            ConvertConstant.ConvertDeviceStruct ret = new ConvertConstant.ConvertDeviceStruct();

            string result = tagDevice;
            int index = 0;

            if (result.IndexOf(":") == -1)
            {
                ret.isNeedtoChange = false;
                ret.newDeviceAddress = string.Empty;
            }
            else
            {
                index = SelectOldDeviceDocumentIndex(result);
                ret = CompareDocumentNeedToResetByIndex(index, result);
                
                if (ret.isNeedtoChange)
                {
                    ret.oldDeviceAddress = result;
                    if (!string.IsNullOrEmpty(ret.newDeviceAddress))
                    {
                        // A symbol is registered only when the conversion produced a non-empty
                        // address.
                        WNVManager.Default.CheckAndAddNewSymbolForCDCDevice(ret.newDeviceAddress);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Drops everything up to and including the first colon. For example, "2:D100" gives len 2
        /// and returns "D100". Text without a colon is returned as is.
        /// </summary>
        public string GetDeviceAddressWithoutExternal(string device)
        {
            string ret = string.Empty;
            if (device.IndexOf(":") == -1)
            {
                ret = device;
            }
            else
            {
                int len = device.IndexOf(":") + 1;
                ret = device.Substring(len, device.Length - len);
            }
            return ret;
        }

        /// <summary>
        /// The old document is taken from tceBackDocument and the new one from the document
        /// manager, using the name at the same index in tceBackNameForNew, so both must have an
        /// entry for that index. The host PLC codes come from the "CODE" key of the reference
        /// profile for the selected OI type, and a missing code gives an empty string.
        /// </summary>
        public ConvertConstant.ConvertDeviceStruct CompareDocumentNeedToResetByIndex(int index, string device)
        {
            ConvertConstant.ConvertDeviceStruct ret = new ConvertConstant.ConvertDeviceStruct();
            global::Data.Core.Document oldDoc = tceBackDocument[index];

            global::Data.Core.Document newDoc = TCE.TCEManager.Instance.DocMgr.Documents[tceBackNameForNew[index]];
            string oiTypePath = ProjectDB.ConfigurationDataBase.Default.GetINIFilePathFromOITypeString(WNVManager.Default.objProjectSurrogateCDC.SelectedIOType);
            string newName = ConfigurationManager.Configuration.GetProfileNameFromPath(oiTypePath);

            string refFile = ProjectDB.ConfigurationDataBase.Default.OItypeData.GetReferenceFile(oiTypePath);
            string newPLCCode = ConfigurationManager.Configuration.Default.Profiles[refFile].GetValue(newDoc.PrgFile.HostPLCName, "CODE", string.Empty);
            string oldPLCCode = ConfigurationManager.Configuration.Default.Profiles[refFile].GetValue(oldDoc.PrgFile.HostPLCName, "CODE", string.Empty);

            // The checks run in this order: same config file (no change), DRAVEVIO on both sides
            // (property match), DRAVEVIO on one side only (cleared), PLC code "64" or a tag-based
            // protocol on either side (cleared), and otherwise a general property comparison.
            if (oldDoc.PrgFile.ConfigFile == newDoc.PrgFile.ConfigFile)
            {
                ret.isNeedtoChange = false;
                ret.newDeviceAddress = string.Empty;
            }
            else if (oldDoc.PrgFile.IsDRAVEVIOProtocol() && newDoc.PrgFile.IsDRAVEVIOProtocol())
            {
                // When both sides use DRAVEVIO, the address is carried over by matching property
                // IDs rather than by comparing config files.
                ret = SearchDRAVEVIO(oldDoc, newDoc, device);
            }
            else if ((oldDoc.PrgFile.IsDRAVEVIOProtocol() && !newDoc.PrgFile.IsDRAVEVIOProtocol()) || (!oldDoc.PrgFile.IsDRAVEVIOProtocol() && newDoc.PrgFile.IsDRAVEVIOProtocol()))
            {
                // When only one side uses DRAVEVIO, the address cannot be carried over, so it is
                // flagged for change with an empty replacement.
                ret.isNeedtoChange = true;
                ret.newDeviceAddress = string.Empty;
            }
            else if (newPLCCode == "64" ||
                oldPLCCode == "64" ||
                oldDoc.PrgFile.IsABNativeTag() ||
                newDoc.PrgFile.IsABNativeTag() ||
                oldDoc.PrgFile.IsABMicro800ControllerTag() ||
                newDoc.PrgFile.IsABMicro800ControllerTag())//TOT112_ABNativeTag
            {
                // These documents are never mapped address by address. The address is always
                // flagged with an empty replacement.
                ret.isNeedtoChange = true;
                ret.newDeviceAddress = string.Empty;
            }
            else
            {
                ret = SearchPropertyAndCompare(oldDoc, newDoc, device);
            }

            return ret;
        }

        /// <summary>
        /// Select older device document index. It will compare by name of device document in back up document list.
        /// </summary>
        public int SelectOldDeviceDocumentIndex(string tagDevice)
        {
            // Without a colon, the result is 0. Otherwise, the prefix is parsed as a number and
            // accepted if it is a valid position in backForNetWorkList. If not, the prefix is
            // treated as an ExternalDeviceName and replaced by its ExternalDeviceID. Either way,
            // the result is incremented by one. For example, "1:D0" with three entries returns 2,
            // and "PLC2:D0" whose ID is 4 returns 5.
            int index = 0;
            if (tagDevice.IndexOf(":") != -1)
            {
                bool bool0To8;
                string strTmp = tagDevice.Substring(0, tagDevice.IndexOf(":"));
                try
                {
                    index = Convert.ToInt32(strTmp);
                    bool0To8 = index >= 0 && index < backForNetWorkList.Count;
                }
                catch
                {
                    // Convert.ToInt32 throws on text that is not a number. That case falls through
                    // to the lookup by name, just like a number out of range such as "-1".
                    bool0To8 = false;
                }

                if (!bool0To8)
                {
                    index = backForNetWorkList.Where(row => row.ExternalDeviceName ==
                        tagDevice.Substring(0, tagDevice.IndexOf(":"))).FirstOrDefault().ExternalDeviceID;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// Searches the dravevio.
        /// </summary>
        /// <param name="oldDoc">The old doc.</param>
        /// <param name="newDoc">The new doc.</param>
        /// <param name="device">The device.</param>
        private ConvertConstant.ConvertDeviceStruct SearchDRAVEVIO(global::Data.Core.Document oldDoc, global::Data.Core.Document newDoc, string device)
        {
            // The old property is found from the address without its prefix. The new property is
            // the entry in the new document's DeviceProperties with the same ID.
            ConvertConstant.ConvertDeviceStruct ret = new ConvertConstant.ConvertDeviceStruct();
            IDeviceProperty oldDeviceProp = TCE.TCEManager.Instance.DocMgr.GetDeviceProperty(oldDoc, GetDeviceAddressWithoutExternal(device));
            IDeviceProperty newDeviceProp = null;
            foreach (string key in newDoc.DeviceProperties.Keys)
            {
                if (oldDeviceProp != null && newDoc.DeviceProperties[key].ID == oldDeviceProp.ID)
                {
                    newDeviceProp = newDoc.DeviceProperties[key];
                    break;
                }
            }
            // The address is cleared when there is no property with the same ID, or when
            // CheckIsNotAccordingAddressNumber rejects it. If oldDeviceProp is null, newDeviceProp
            // stays null and the || stops before oldDeviceProp.Symbol is read.
            if (newDeviceProp == null || CheckIsNotAccordingAddressNumber(device, newDeviceProp, oldDeviceProp.Symbol))
            {
                ret.isNeedtoChange = true;
                ret.newDeviceAddress = string.Empty;
            }
            else if ((oldDeviceProp.Symbol != newDeviceProp.Symbol) || (!oldDeviceProp.IsReadOnly && newDeviceProp.IsReadOnly) ||
                (oldDeviceProp.Count != newDeviceProp.Count) || (oldDeviceProp.Digit != newDeviceProp.Digit))
            {
                ret.isNeedtoChange = true;
                ret.newDeviceAddress = device;
                if (oldDeviceProp.Symbol != newDeviceProp.Symbol)
                {
                    // String.Replace changes every occurrence of the old symbol in the full
                    // address, prefix included. For example, "1:DM100" with DM becoming D gives
                    // "1:D100".
                    ret.newDeviceAddress = device.Replace(oldDeviceProp.Symbol, newDeviceProp.Symbol);
                }
                if (oldDeviceProp.Digit != newDeviceProp.Digit)
                {
                    // Digit reformatting runs after the symbol replacement, so it works on the
                    // already renamed address.
                    ret.newDeviceAddress = FormatNewDeviceByDigit((int)oldDeviceProp.Digit, (int)newDeviceProp.Digit, ret.newDeviceAddress);
                }
            }
            else
            {
                // The property matches in every compared respect, so the address is kept as is.
                ret.isNeedtoChange = false;
            }

            return ret;
        }

      #endregion
   }
   #endregion Class WNVScreenEntityManager
}
