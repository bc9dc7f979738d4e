/*
 * Checks a project for problems before download and reports each one through AddProjectMessage,
 * AddDialogMessage or AddScreenMessage instead of stopping at the first.
 * ValidateWindLDRDownloadSuccess starts the WindLDR project download and reads
 * WindLDRDownloadErrorCode. ValidateExpansionModule reads the same property and handles only -2,
 * the one negative code the download check leaves to it. ValidationOfAllScreensInTheProject
 * reorders the global screen list, then checks each screen's distinct device counts and
 * part-object totals against per-screen limits, and the accumulated switch totals against project
 * limits. DownloadSize and CalculateFontSize add the font files in use to the user data size.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.PictureManager;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using WindOINV4.MonitorManager;
using WindOINV4.WCFNetNamedPipeService;


namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region "Private methods"
        /// <summary>
        /// Returns true as soon as one device address in the data setting fails
        /// IsInvalidDeviceAddress, and false when all pass. Only variable-device and sub-command
        /// (char or hex) settings are checked, and any other setting type returns false at once.
        /// The destination device and the sub-command index device use the caller's
        /// deviceTypeForVariableDevice. The recipe variable device and the reference device are
        /// always checked as "WORD_R_RW", whatever the caller passes.
        /// </summary>
        private bool IsInvalidDataSetting(DataSettingBaseCDC tmpDataSettingCDC, string deviceTypeForVariableDevice)
        {
            // Stays null unless the setting is a variable-device setting, where the cast below
            // sets it.
            DataSettingVariableDeviceCDC tmpVariableCDC = null;
            var isIvalid = false;
            if (tmpDataSettingCDC.DataSettingType == eDataSettingType.E_DATA_SETTING_TYPE_VARIABLE_DEVICE)
            {
                tmpVariableCDC = (DataSettingVariableDeviceCDC)tmpDataSettingCDC;
                var DestinationDevice = tmpVariableCDC.strDestinationDevice;
                if (IsInvalidDeviceAddress(DestinationDevice, deviceTypeForVariableDevice, true, true))
                {
                    return isIvalid = true;
                }
                // The variable device is checked only for recipe-source variables; other variable
                // types store no address that needs checking here.
                if (tmpVariableCDC.VariableType == eVariableType.SOURCE_DEVICE_VARIABLERECIPES)
                {
                    var VarniableDevice = tmpVariableCDC.strVariableDevice;
                    if (IsInvalidDeviceAddress(VarniableDevice, "WORD_R_RW", true, true))
                    {
                        return isIvalid = true;
                    }
                }
                // The reference device is validated only when its checkbox is on, so an unchecked
                // box may leave a stale or empty address without raising an error.
                if (tmpVariableCDC.CheckUseReferenceDevice == eCheckState.E_CHECKED)
                {
                    var UseReferenceDevice = tmpVariableCDC.strUseRefrenceDevice;
                    if (IsInvalidDeviceAddress(UseReferenceDevice, "WORD_R_RW", true, true))
                    {
                        return isIvalid = true;
                    }
                }
            }
            else if (tmpDataSettingCDC.DataSettingType == eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_CHAR)
            {
                var index = ((DataSettingSubCommandCharCDC)tmpDataSettingCDC).strIndexDeviceName;
                if (IsInvalidDeviceAddress(index, deviceTypeForVariableDevice, true, true))
                {
                    return isIvalid = true;
                }
            }
            else if (tmpDataSettingCDC.DataSettingType == eDataSettingType.E_DATA_SETTING_TYPE_SUB_CMD_HEX)
            {
                var index = ((DataSettingSubCommandHexCDC)tmpDataSettingCDC).strIndexDeviceName;
                if (IsInvalidDeviceAddress(index, deviceTypeForVariableDevice, true, true))
                {
                    return isIvalid = true;
                }
            }
            else
            {
                return isIvalid = false;
            }
            return isIvalid;
        }
        /// <summary>
        /// Adds a project message when the project's user data size is larger than the model's
        /// maximum. It returns nothing, so callers learn of the failure only through the message
        /// list. The message ends with "used / max", for example "70000 / 65536".
        /// </summary>
        private void ValidateMaxProjectDataSizeValue()
        {
            var MaxProjectDataSize = ConfigurationDataBase.Default.ProjectData.QueryMaxProjectDataSize();
            var ProjectUserDataSize = WNVManager.Default.projectSettingCDC.UserDataSize;
            if (ProjectUserDataSize > MaxProjectDataSize)
            {
                var strMessage = XMLResourceManager.Default.GetMLString("WNV_PROJECTDATA_SIZE_IN_PROJECT_50") + "\n" + ProjectUserDataSize.ToString() + " / " + MaxProjectDataSize.ToString();
                AddProjectMessage(strMessage);
            }
        }
        /// <summary>
        /// Reports an expansion-module problem only when WindLDRDownloadErrorCode is -2, and is
        /// true for every other value. It only reads the stored code, so its result depends on the
        /// value left by the last WindLDR download. ValidateWindLDRDownloadSuccess excludes -2 from
        /// its own error path, which leaves that case to this method.
        /// </summary>
        private bool ValidateExpansionModule()
        {
            bool isvalid = true;
            if (WNVManager.Default.WindLDRDownloadErrorCode == -2)
            {
                AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_WINDLDR_DOWNLOAD_EXPANSION_MODULE_ERROR_50"), ProjectDialog.Port1Setting);
                isvalid = false;
            }
            return isvalid;
        }
        /// <summary>
        /// The MQTT check runs only when the current OI type supports MQTT and the project has MQTT
        /// turned on; otherwise it returns true.
        /// </summary>
        private bool ValidateMQTTDevices()
        {
            bool isvalid = true;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() && WNVManager.Default.projectSettingCDC.EnableMQTT)
            {
                GartaVan.MQTT.Interface.IMQTTTable mqttTable = WNVManager.Default.projectSettingCDC.MQTTTableLocal;
                // Any invalid device in the local MQTT table fails the check.
                if (!CommonDelegateMQTT.IsAllDeviceValidOfMQTTTable(mqttTable))
                {
                    isvalid = false;
                }

                // The host-device limit is checked only if the table passed the first check and
                // the OI type has control devices enabled. For example, 513 host devices fail and
                // 512 pass. Both failures produce the same single dialog message below.
                if (isvalid && CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled() && CommonDelegateMQTT.GetHostDeviceCountForMQTT(mqttTable) > 512)
                {
                    isvalid = false;
                }
            }
            if (!isvalid)
            {
                AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_DEVICE_PROJECT_WINDOW_MQTT_ERROR"), ProjectDialog.Port1Setting);
            }
            return isvalid;
        }

        /// <summary>
        /// Checks the static IP settings of the project's Ethernet interface. It returns true when
        /// there is no Ethernet interface (index -1) or when DHCP is on, because there is then no
        /// fixed address to check.
        /// </summary>
        private bool IsProjectIPSettingsValid()
        {
            bool isValid = true;
            string errorMessage = string.Empty;

            int indexForIP = WindOINV3.CDC.Helper.GetIndexForInterface(WNVManager.Default.projectSettingCDC, eCommunicationInterfaceType.E_COMM_INTERFACE_ETHERNET);
            if (indexForIP != -1 && ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForIP]).DHCPSetting == eDHCPSetting.UNCHECKED)
            {
                // The interface entry is cast to EthernetInterfaceCDC again for each field;
                // GetIndexForInterface chose this index for the Ethernet type.
                bool IsUseLineGateWay = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForIP]).IsUseLineGateWay == eCheckState.E_CHECKED;
                ulong iPAddress = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForIP]).IPAddress;
                ulong subnetMask = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForIP]).SubNetMask;
                ulong defaultGateway = ((EthernetInterfaceCDC)WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[indexForIP]).DefaultGateway;

                // The stored addresses are numbers in network byte order. They are turned into
                // address text so the same EthernetCheckUtility checks used by the UI can run on
                // them.
                string ipForUI = EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(iPAddress));
                string subnetForUI = EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(subnetMask));
                // An empty gateway string is passed when the line gateway is not used, so the
                // gateway takes no part in the combined check.
                string defaultGatewayForUI = IsUseLineGateWay ? EthernetCheckUtility.FormatToIP(WindOINV3.CDC.Helper.GetAddressFromNetworkbyte(defaultGateway)) : string.Empty;
                var validationError = EthernetCheckUtility.IsValidForAllIpSetting(ipForUI, subnetForUI, defaultGatewayForUI);

                // The message is built even on success, but it is shown only when Item1 is not
                // None.
                errorMessage = EthernetCheckUtility.CreateIPErrorMessage(validationError.Item1, validationError.Item2, true);
                isValid = (validationError.Item1 == EthernetCheckUtility.EthernetErrorType.None);
            }

            if (!isValid)
            {
                AddDialogMessage(errorMessage, ProjectDialog.Port1Setting);
            }
            return isValid;
        }
        /// <summary>
        /// Runs the WindLDR project download and turns its error code into dialogs, error messages
        /// and error marks on the project tree. isHasWarningAndStop is cleared at the start and set
        /// only when the user declines to continue. Together with isErrorMessageShown, it tells
        /// callers why the result is false. OI types that do not need WindLDR skip all of this and
        /// return true.
        /// </summary>
        private bool ValidateWindLDRDownloadSuccess()
        {
            var isValid = true;
            isHasWarningAndStop = false;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsNeedWindLDR())
            {
                WNVManager.Default.DownloadWindLDRProject(false, "\"\"");
                // The current message list is cleared right after the download. Any message
                // present before this point is discarded, and CreateWindLDRErrorMessage below adds
                // the only WindLDR error.
                MessageHandler.GetCurrentMessageList().Clear();
                // Every negative code except -2 is a hard error here. For example, -97 fails and
                // its message is added, while -2 passes and is left to ValidateExpansionModule.
                if (WNVManager.Default.WindLDRDownloadErrorCode < 0 && WNVManager.Default.WindLDRDownloadErrorCode != -2)
                {
                    MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("WNV_INFO_WINDOW_ERROR_DETECTED_50"), XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CreateWindLDRErrorMessage();
                    isErrorMessageShown = true;
                    isValid = false;
                }
                else if (WNVManager.Default.WindLDRDownloadErrorCode == 1 && !GlobalFunctions.IsNeedValidateCheck)
                {
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                    {
                        if (MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG1_50"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            isErrorMessageShown = false;
                            isHasWarningAndStop = true;
                            isValid = false;
                            WNVManager.Default.ShowWindLDRWindow();
                        }
                    }
                    else
                    {
                        MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG18"),
                            XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled())
                {
                    // A stop chosen by the user is not an error, so the Control Function Setting
                    // node is marked only for a real download error.
                    var isErrorOccur = !isValid;
                    // WindLDR stop by user
                    if (isHasWarningAndStop)
                    {
                        isErrorOccur = false;
                    }
                    WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_CONTROL_FUNCTION_SETTING", isErrorOccur); //Yellow mark is not shown in the Control Function Setting node when interface error to WindLDR occurs.
                }
                else
                {
                    // Without the control function, the error mark goes on the Project Settings
                    // node instead.
                    WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_PROJECT_SETTINGS_50", !isValid);
                }

                // The info window is refreshed after the tree update, so it shows the message list
                // as left by this method.
                WindOINV3.WNVScreenEntityManager.Default.MainForm.NV3InfoWindow.ShowProjectErrorMessages();//Screen Display Project Window Problems
            }
            return isValid;
        }
        /// <summary>
        /// Turns the current WindLDRDownloadErrorCode into one Error entry in the current message
        /// list. Codes -1, -3, -97 and -98 each have their own text, and every other code,
        /// including positive ones, gets the default text. The category depends on whether the OI
        /// type has the control function enabled. This matches the tree node that
        /// ValidateWindLDRDownloadSuccess marks.
        /// </summary>
        private void CreateWindLDRErrorMessage()
        {
            var message = string.Empty;
            switch (WNVManager.Default.WindLDRDownloadErrorCode)
            {
                case -1:
                    message = XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG13");
                    break;
                case -3:
                    message = XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG14");
                    break;
                case -97:
                    message = XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG17");
                    break;
                case -98:
                    message = XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG16");
                    break;
                default:
                    message = XMLResourceManager.Default.GetMLString("WNV_NV_WINDLDR_INTERFACE_ERROR_MSG15");
                    break;
            }
            ErrorCategory errCategory = CurrentOITypeHelper.Instance.CurrentOIType.IsControlFunctionEnabled() ? ErrorCategory.Controls : ErrorCategory.V_SerialCommunications;
            var error = new WindLDR.MessageHandler.Error(message, WindLDR.CommonExceptions.Severity.Error, errCategory, null, null);
            MessageHandler.GetCurrentMessageList().AddMessage(error, true);
        }

        /// <summary>
        /// This method calculates the toatl size of following :
        /// Project Data + Font + zero page
        /// </summary>
        /// <returns></returns>
        public static uint DownloadSize()
        {
            // A fixed mask is OR-ed into the font bits, so the fonts on those bits are always
            // counted, whatever the project selects. The font total is then rounded up to a whole
            // 64 KB (65536-byte) block. For example, 70000 bytes become 2 blocks, which is 131072
            // bytes, and 0 bytes add nothing.
            var sizeOfFont = CalculateFontSize(WNVManager.Default.CommunicationCDC.m_dwFontInformation | 245760u);
            // even if the size is only 1 KB higher than 64 KB, it reserves the whole 64 KB
            return WNVManager.Default.projectSettingCDC.UserDataSize + ((uint)(Math.Ceiling((decimal)sizeOfFont / 65536) * 65536));
        }

        /// <summary>
        /// This method calculates the size of fonts used in the project
        /// </summary>
        /// <param name="fontData"></param>
        /// <returns></returns>
        public static uint CalculateFontSize(uint fontData)
        {
            // Only bits 0 to 17 are examined, so higher bits in fontData are ignored.
            uint iSize = 0;
            int count = 0;
            string iPath = string.Empty;

            count = 18;
            for (var i = 0; i < count; i++)
            {
                // Each set bit adds the length of that font's file on disk. For example, with bits
                // 0 and 3 set, the result is the sum of two file sizes. FileInfo.Length throws
                // FileNotFoundException when the file at the queried path does not exist.
                if (BitOperations.GetBitAtPosition(fontData, i))
                {
                    iPath = ConfigurationDataBase.Default.ProjectData.QueryFontFilePath((eFontBitValues)i);
                    iSize += (uint)(new FileInfo(iPath)).Length;
                }
            }
            return iSize;
        }

        /// <summary>
        /// Validation of screens.
        /// </summary>
        private void ValidationOfAllScreensInTheProject()
        {
            int selectorSwitchCountInProject = 0; // MAX 200 are allowed.
            int buttonCountInProject = 0;         // MAX 200 are allowed.

            int totalChars = 0;
            int totalNum = 0;
            int totalPotentioMeter = 0;
            int totalByteDisplayData = 0;
            int totalMix = 0;

            int totalPLCReadDataDisplay = 0;
            int totalPLCWriteDataDisplay = 0;
            int totalListLogDisplay = 0;
            int totalDataLogDisplay = 0;

            List<VideoDisplayChannelType> allVideoChannelTypeInPopUpWindow;

            List<READ_DEVICE_INFO> ReadDeviceInfoInScreen = null;
            List<READ_DEVICE_INFO> WriteDeviceInfoInScreen = null;

            DrawScreen screen = null;

            bool foundBaseScreen = false;
            List<IDrawScreen> popUpScreens = new List<IDrawScreen>();
            List<IDrawScreen> basePassordInputScreens = new List<IDrawScreen>();
            List<IDrawScreen> popUpPassordInputScreens = new List<IDrawScreen>();

            // Despite its name, popUpScreens holds the base screens. Each of the three lists is
            // sorted by screen number, and the list is rebuilt below in the order: base screens,
            // popup screens that are not password input screens, then password input screens.
            popUpScreens = WNVScreenEntityManager.Default.ScreenList.List.Where(temp => temp.GetComponent().Type == "Base Screen").OrderBy(temp => temp.GetComponent().Number).ToList();
            basePassordInputScreens = WNVScreenEntityManager.Default.ScreenList.List.Where(temp => temp.GetComponent().Type == "Popup Screen" && !WindOINV3.CDC.Helper.IsPasswordInputScreen(temp.GetComponent())).OrderBy(temp => temp.GetComponent().Number).ToList();
            popUpPassordInputScreens = WNVScreenEntityManager.Default.ScreenList.List.Where(temp => WindOINV3.CDC.Helper.IsPasswordInputScreen(temp.GetComponent())).OrderBy(temp => temp.GetComponent().Number).ToList();

            //Passoword Input screens will be checked at last(after popups). Will be reordered and set it accordingly.
            WNVScreenEntityManager.Default.ScreenList.List.Clear();
            // This replaces the contents of the shared ScreenList in place. Code that iterates
            // ScreenList after this call sees the new order.
            WNVScreenEntityManager.Default.ScreenList.List.AddRange(popUpScreens);
            WNVScreenEntityManager.Default.ScreenList.List.AddRange(basePassordInputScreens);
            if (popUpPassordInputScreens != null && popUpPassordInputScreens.Count > 0)
            {
                WNVScreenEntityManager.Default.ScreenList.List.AddRange(popUpPassordInputScreens);
            }

            // All per-screen counters and device lists are reset at the top of each pass. The
            // selector switch and button counts are not reset, because they are passed by ref and
            // add up over the whole project.
            foreach (IDrawScreen drawScreen in WNVScreenEntityManager.Default.ScreenList.List)
            {
                allVideoChannelTypeInPopUpWindow = new List<VideoDisplayChannelType>();
                totalChars = 0;
                totalNum = 0;
                totalPotentioMeter = 0;
                totalByteDisplayData = 0;
                totalMix = 0;
                totalPLCReadDataDisplay = 0;
                totalListLogDisplay = 0;
                totalDataLogDisplay = 0;
                totalPLCWriteDataDisplay = 0;
                ReadDeviceInfoInScreen = new List<READ_DEVICE_INFO>();
                WriteDeviceInfoInScreen = new List<READ_DEVICE_INFO>();
                // The password-input check state is a field, so it is recreated for each screen
                // before that screen's part objects and its password controls are checked.
                passwordInputScreenCheckInfo = new PasswordInputScreenCheckInfo(true);
                // Base screens numbered 3001 and above are skipped completely.
                if (!(String.Equals(drawScreen.GetComponent().Type, "Base Screen") && drawScreen.GetComponent().Number >= 3001))
                {
                    // With customized password input screens, popups 3016 to 3025 and those above
                    // 3033 are skipped, so only 3026 to 3033 of the 3016+ range are checked.
                    // Without customization, every popup from 3016 up is skipped. For example,
                    // popup 3030 is checked only when customization is on.
                    if (WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen() 
                        && String.Equals(drawScreen.GetComponent().Type, "Popup Screen") 
                        && drawScreen.GetComponent().Number >= 3016
                        && drawScreen.GetComponent().Number < 3026)
                    {
                        continue;
                    }

                    if (String.Equals(drawScreen.GetComponent().Type, "Popup Screen") &&
                        WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen() &&
                        drawScreen.GetComponent().Number > 3033)
                    {
                        continue;
                    }

                    if (String.Equals(drawScreen.GetComponent().Type, "Popup Screen") && !WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen() && drawScreen.GetComponent().Number >= 3016) // n004-passoword input screen starts from 3016
                    {
                        continue;
                    }
                    screen = drawScreen as DrawScreen; 
                    string screenTypeName = GetScreenTypeName(drawScreen);

                    ScreenPropertyComponent curScreenProperty = drawScreen.GetComponent() as ScreenPropertyComponent;
                    uint readDeviceMax = (uint)ConfigurationDataBase.Default.ScreeenData.QueryMaxReadDevicesOnScreen(drawScreen.GetComponent().Type);
                    uint writeDeviceMax = (uint)ConfigurationDataBase.Default.ScreeenData.QueryMaxWriteDevicesOnScreen(drawScreen.GetComponent().Type);
                    // Each overlay screen number must match an existing base screen. When it does,
                    // that base screen's devices and part objects are added to this screen's
                    // totals, so the limits apply to what is shown together.
                    foreach (OverlayScreens overlayScreen in curScreenProperty.OverlayScreenList)
                    {
                        foundBaseScreen = false;
                        foreach (IDrawScreen tempScreen in WNVScreenEntityManager.Default.ScreenList.List)
                        {
                            DrawScreen allScreen = tempScreen as DrawScreen;
                            if (tempScreen.GetComponent().Type == "Base Screen" && tempScreen.GetComponent().Number == overlayScreen.ScreenNo)
                            {
                                foundBaseScreen = true;
                                // A matching base screen counts as found even when the
                                // serialization totals are null. In that case its devices and
                                // parts are not added and no error is raised.
                                if (SerializationManager.Default.TotalReadWriteDeviceForBaseScreen != null)
                                {
                                    if (SerializationManager.Default.TotalReadWriteDeviceForBaseScreen.ContainsKey(overlayScreen.ScreenNo))
                                    {
                                        AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[overlayScreen.ScreenNo][0], ReadDeviceInfoInScreen);
                                        AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[overlayScreen.ScreenNo][1], WriteDeviceInfoInScreen);
                                    }
                                    ValidationOfPartObjectOnScreen(tempScreen, allScreen, ref selectorSwitchCountInProject, ref buttonCountInProject, ref totalListLogDisplay, ref totalMix, ref totalPotentioMeter, ref totalNum, ref totalChars, ref totalByteDisplayData, ref allVideoChannelTypeInPopUpWindow, ref totalDataLogDisplay);
                                    // An error in an overlaid base screen also marks the screen
                                    // that overlays it.
                                    drawScreen.GetComponent().ErrorInScreen = drawScreen.GetComponent().ErrorInScreen || tempScreen.GetComponent().ErrorInScreen;
                                }
                            }
                        }
                        if (!foundBaseScreen)
                        {
                            string errorMessage = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTIES_SCREEN_NOT_PRESENT_ERROR_50");
                            errorMessage = string.Format(errorMessage, overlayScreen.ScreenNo);
                            AddScreenMessage(errorMessage, drawScreen, ErrorCategory.Screens);
                        }
                    }

                    // The screen's own devices come from the base-screen or popup-screen totals
                    // that match its type. A screen number missing from the dictionary adds no
                    // devices.
                    if (drawScreen.GetComponent().Type == "Base Screen" && SerializationManager.Default.TotalReadWriteDeviceForBaseScreen != null)
                    {
                        if (SerializationManager.Default.TotalReadWriteDeviceForBaseScreen.ContainsKey(drawScreen.GetComponent().Number))
                        {
                            AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[drawScreen.GetComponent().Number][0], ReadDeviceInfoInScreen);
                            AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForBaseScreen[drawScreen.GetComponent().Number][1], WriteDeviceInfoInScreen);
                        }
                    }
                    else if (drawScreen.GetComponent().Type == "Popup Screen" &&
                        SerializationManager.Default.TotalReadWriteDeviceForPopupScreen != null &&
                        SerializationManager.Default.TotalReadWriteDeviceForPopupScreen.ContainsKey(drawScreen.GetComponent().Number))
                    {
                        AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForPopupScreen[drawScreen.GetComponent().Number][0], ReadDeviceInfoInScreen);
                        AddReadWriteDeviceList(SerializationManager.Default.TotalReadWriteDeviceForPopupScreen[drawScreen.GetComponent().Number][1], WriteDeviceInfoInScreen);
                    }

                    //For V1000 Series product the Popup Screen can also call the the Base Screen Total Read and Write device within the Screen.
                    totalPLCReadDataDisplay = ReadDeviceInfoInScreen.Count;
                    // The counts are of distinct devices, because AddReadWriteDeviceList skips
                    // duplicates. A device used by both the screen and its overlay is counted
                    // once.
                    totalPLCWriteDataDisplay = WriteDeviceInfoInScreen.Count;

                    // One message reports the read and write counts against their per-screen-type
                    // maximums, even when only one of them is over its limit.
                    if ((totalPLCReadDataDisplay > readDeviceMax) || (totalPLCWriteDataDisplay > writeDeviceMax))
                    {
                        string deviceCountErrMsg = XMLResourceManager.Default.GetMLString("WNV_DEVICE_COUNT_OVER_LIMIT_ERROR_50");
                        deviceCountErrMsg = string.Format(deviceCountErrMsg, totalPLCReadDataDisplay, readDeviceMax, totalPLCWriteDataDisplay, writeDeviceMax);
                        deviceCountErrMsg = GetScreenTypeName(drawScreen) + " " + drawScreen.GetComponent().Number.ToString() + "\n" + deviceCountErrMsg;
                        AddScreenMessage(deviceCountErrMsg, drawScreen, ErrorCategory.Display);
                    }

                    // The screen's own part objects are added to the counters after those of its
                    // overlays, and the limit checks below then test the combined totals.
                    ValidationOfPartObjectOnScreen(drawScreen, screen, ref selectorSwitchCountInProject, ref buttonCountInProject, ref totalListLogDisplay, ref totalMix, ref totalPotentioMeter, ref totalNum, ref totalChars, ref totalByteDisplayData, ref allVideoChannelTypeInPopUpWindow, ref totalDataLogDisplay);
                    ValidationOfPopupScreenOutOfScreen(drawScreen, (drawScreen.GetComponent() as ScreenPropertyComponent).ComponentList);
                   
                    ValidationOfTotalPartObjectsOnScreen(screen, ref totalByteDisplayData);
                    // Check the total numbers of potentionmeter in the project
                    int maxPotentioMeterCount = 0;
                    // The potentiometer maximum is looked up by screen type and compared with the
                    // count from this screen and its overlays.
                    ConfigurationDataBase.Default.GetPotentioMeterCount(ref maxPotentioMeterCount, drawScreen.GetComponent().Type);

                    if (totalPotentioMeter > maxPotentioMeterCount)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_POTENTIOMETER_COUNT_IN_PROJECT_50") + "\n" + totalPotentioMeter.ToString() + " / " + maxPotentioMeterCount.ToString();
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    // Numeric inputs and character inputs each have a separate limit of 255 per
                    // screen, so 255 passes and 256 fails.
                    int numCharLimit = 255;
                    if (totalNum > numCharLimit)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_NUMARICALINPUT_COUNT_IN_SCREEN_50") + "\n" + totalNum.ToString() + " / " + numCharLimit.ToString();
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    if (totalChars > numCharLimit)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_CHARACTERINPUT_COUNT_IN_SCREEN_50") + "\n" + totalChars.ToString() + " / " + numCharLimit.ToString();
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    // Alarm list logs, data log displays and mixed input objects are each allowed
                    // at most once per screen, so a count of 2 or more fails.
                    if (totalListLogDisplay >= 2)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_ALARM_LIST_LOG_COUNT_IN_PROJECT_50");
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    if (totalDataLogDisplay >= 2)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_DATA_LOG_DISPLAY_COUNT_IN_PROJECT_50");
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    if (totalMix >= 2)
                    {
                        string strMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_NUMARICAL_CHARECTER_INPUT_ERROR_50");
                        AddScreenMessage(strMessage, drawScreen, ErrorCategory.Display);
                    }
                    //// Added to check same channel is odd or even, total 2 channels in one screen
                    string videoDisplayMessage = string.Empty;
                    // Video checks apply only to dual-channel OI types. Three or more video
                    // displays fail. Exactly two fail only when both use the same channel type, so
                    // one odd and one even channel pass.
                    if(CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                    {
                        if (allVideoChannelTypeInPopUpWindow.Count >= 3)
                        {
                            videoDisplayMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_HG5G4G3GV_MAX_COUNT_ERROR_50");
                            AddScreenMessage(videoDisplayMessage, drawScreen, ErrorCategory.Display);
                        }
                        else if (allVideoChannelTypeInPopUpWindow.Count == 2)
                        {
                            if (allVideoChannelTypeInPopUpWindow[0] == allVideoChannelTypeInPopUpWindow[1])
                            {
                                videoDisplayMessage = screenTypeName + " " + drawScreen.GetComponent().Number.ToString() + "\n" + XMLResourceManager.Default.GetMLString("WNV_VIDEO_DISPLAY_SAME_CHANNEL_ERROR_50");
                                AddScreenMessage(videoDisplayMessage, drawScreen, ErrorCategory.Display);
                            }
                        }
                    }
                    // The password input screen controls are checked after the other checks on
                    // this screen, using the state reset at the top of this pass.
                    CheckPasswordInputScreenControls(drawScreen); //Passoword Input screens will be checked at last(after popups). 
                }
            }
            // The project-wide switch totals are checked once, after every screen has been
            // visited.
            CheckMaxSelectorSwitchAndButtonID(selectorSwitchCountInProject, buttonCountInProject);
        }
        /// <summary>
        /// Appends items from inputList that are not already in outputList, using Contains and
        /// therefore Equals on READ_DEVICE_INFO. A null inputList adds nothing. Each Contains call
        /// scans the list, so the cost grows with the square of the number of devices.
        /// </summary>
        private void AddReadWriteDeviceList(List<READ_DEVICE_INFO> inputList, List<READ_DEVICE_INFO> outputList)
        {
            if (inputList != null)
            {
                foreach (READ_DEVICE_INFO info in inputList)
                {
                    if (!outputList.Contains(info))
                    {
                        outputList.Add(info);
                    }
                }
            }
        }
      
        /// <summary>
        /// Compares the project-wide selector switch and touch switch totals with the model's
        /// maximums and adds a project message for each total that is over its limit. Each message
        /// includes the count and the maximum. Reaching the maximum exactly is allowed.
        /// </summary>
        private void CheckMaxSelectorSwitchAndButtonID(int selectorSwitchCountInProject, int buttonCountInProject)
        {
            int maxSelectorSwitchCount = ConfigurationDataBase.Default.ProjectData.QueryMaxSelectorSwitchesInProject();
            int maxTouchSwitchCount = ConfigurationDataBase.Default.ProjectData.QueryMaxTouchSwitchesInProject();
            if (selectorSwitchCountInProject > maxSelectorSwitchCount)
            {
                AddProjectMessage(String.Format(XMLResourceManager.Default.GetMLString("WNV_SELECTOR_SWITCH_COUNT_IN_PROJECT_50"), selectorSwitchCountInProject, maxSelectorSwitchCount));
            }
            if (buttonCountInProject > maxTouchSwitchCount)
            {
                AddProjectMessage(String.Format(XMLResourceManager.Default.GetMLString("WNV_BUTTON_COUNT_IN_PROJECT_50"), buttonCountInProject, maxTouchSwitchCount));
            }
        }
        #endregion
    }
}
