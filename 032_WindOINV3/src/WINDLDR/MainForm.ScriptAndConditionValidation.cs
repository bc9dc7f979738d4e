/*
 * Validates a project's parts, trigger conditions, scripts, e-mail settings, web pages, polygon
 * apex counts and EtherNet/IP settings, and is called from the main form's checks. Most helpers
 * report through ref flags or a boolean result. Some also queue messages through AddDialogMessage,
 * AddWebPage or AddScreenMessage for the form to show. A trigger condition is checked by looking
 * up its setting by the stored DeviceORTriggerCondtnID in TriggerConditionManager.Default, then
 * passing both objects to IsInValidTriggerCondition. Device addresses go through
 * IsInvalidDeviceAddress with a type string such as "BIT_R_RW", "WORD_R_RW" or "ALL".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ScriptManager.ScriptInterfaces;
using WindLDR.CommonExceptions;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers.CommonDelegate;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using eDataType = WindOINV3.CDC.eDataType;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Private Methods

        /// <summary>
        /// Check for empty devices for qr code display.
        /// </summary>
        private void CheckForEmptyDevicesForQRCodeDisplay(WindOINV3.Common.IComponent com, string deviceAddress,
            ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage,
            ref string invalidConditionMessage)
        {
            // The caller is expected to pass only QR code display parts; both casts are
            // conditional and give null for any other component.
            QRCodeDisplayCDC qRCodeDisplayCDC =
                ((com as PartObjectComponent)?.partDataCDC as QRCodeDisplayCDC);

            // When a text ID is used, its word device is checked first. The else-branch runs when
            // that device passes or no text ID is used, so the refresh and status devices are
            // checked only if the text ID device is fine and there is a text ID or at least one
            // channel.
            if (qRCodeDisplayCDC.UseTextID &&
                IsInvalidDeviceAddress(qRCodeDisplayCDC.TextIDDevice, "WORD_R_RW", true))
            {
                emptyDeviceFound = true;
            }
            else if (qRCodeDisplayCDC.UseTextID || qRCodeDisplayCDC.ChannelInfoStruct.Count > 0)
            {
                if (IsInvalidDeviceAddress(qRCodeDisplayCDC.RefreshDevice, "BIT_R_RW", true))
                {
                    emptyDeviceFound = true;
                }

                // The status device matters only when the part is set to write a status, so it is
                // skipped otherwise.
                if (qRCodeDisplayCDC.SetStatusDevice &&
                    IsInvalidDeviceAddress(qRCodeDisplayCDC.StatusDevice, "WORD_R_RW", true))
                {
                    emptyDeviceFound = true;
                }
            }

            // Channel devices are checked whatever the text ID setting is, so an invalid channel
            // can set the flag even after the text ID device failed.
            if (qRCodeDisplayCDC.ChannelInfoStruct.Count > 0)
            {
                for (int channelCount = 0; channelCount < qRCodeDisplayCDC.ChannelInfoStruct.Count; channelCount++)
                {
                    // The loop stops at the first invalid channel, because one bad device is
                    // enough to raise the flag and build the message.
                    if (IsInvalidDeviceAddress(qRCodeDisplayCDC.ChannelInfoStruct[channelCount].Device, "WORD_R_RW",
                        true))
                    {
                        emptyDeviceFound = true;
                        break;
                    }
                }
            }

            // The ref flags are only ever set to true here, never reset, but the message is always
            // overwritten. A flag that is already true on entry therefore still produces the
            // message.
            emptyDeviceMessage = emptyDeviceFound
                ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " +
                  qRCodeDisplayCDC.PartName
                : string.Empty;
            // Resolves the shared trigger setting from the ID stored on the part. The result may
            // be null, which IsInValidTriggerCondition handles by falling back to the manager's
            // script lookup.
            var triggerConditionCDC =
                TriggerConditionManager.Default.GetTriggerConditionSettingCDC(qRCodeDisplayCDC.TriggerConditionCDC
                    .DeviceORTriggerCondtnID);
            // isVisible true makes the check use the visible trigger type, operands and condition
            // instead of the input ones.
            if (IsInValidTriggerCondition(qRCodeDisplayCDC.TriggerConditionCDC, triggerConditionCDC, true))
            {
                invalidConditionFound = true;
                // The format receives the device address prefix, an empty second argument and the
                // part name.
                invalidConditionMessage = string.Format(
                    XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress,
                    string.Empty, qRCodeDisplayCDC.PartName);
            }
        }

        /// <summary>
        /// Returns true when the selected trigger type cannot be evaluated. For edge, latch and
        /// momentary types a single bit device is required. For satisfy types the condition ID, the
        /// condition texts and every device operand are checked. Any other trigger type returns
        /// false. isInternalOnly is only passed on to the device checks.
        /// </summary>
        private bool IsInValidTriggerCondition(TriggerConditionCDC triggerConditionCDC,
            WindOINV3.CDC.TriggerConditionSettingCDC triggerConditionSettingCDC = null, bool isVisible = false,
            bool isInternalOnly = false)
        {
            bool isInValidTriggerCondition = false;
            eTriggerType selectedTriggerType =
                isVisible ? triggerConditionCDC.VisibleSelectedTriggerType : triggerConditionCDC.InputSelectedTriggerType;
            // Starts as an empty list so that, without a resolved setting, the satisfy branch
            // skips all operand and condition checks.
            List<sTriggerOperandInfo> triggerOperands = new List<sTriggerOperandInfo>();
            string customCondition = string.Empty;
            if (triggerConditionSettingCDC != null)
            {
                triggerOperands = isVisible
                    ? triggerConditionSettingCDC.arrVisibleOperands
                    : triggerConditionSettingCDC.arrInputOperands;
                customCondition =
                    isVisible ? triggerConditionSettingCDC.VisibleCondition : triggerConditionSettingCDC.InputCondition;
            }

            ulong triggerSettingID;
            string triggerScriptCondition = string.Empty;
            switch (selectedTriggerType)
            {
                case eTriggerType.E_RISING_EDGE:
                case eTriggerType.E_FALLING_EDGE:
                case eTriggerType.LATCH:
                case eTriggerType.Momentary:
                    string deviceAddress = string.Empty;
                    // With no resolved setting, the manager's script for the ID is the only
                    // evidence of a device, and an empty script counts as invalid.
                    if (triggerConditionSettingCDC == null)
                    {
                        deviceAddress = TriggerConditionManager.Default.GetTriggerConditionScript(
                            triggerConditionCDC.DeviceORTriggerCondtnID, true);
                        if (string.IsNullOrEmpty(deviceAddress))
                        {
                            isInValidTriggerCondition = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(customCondition))
                    {
                        isInValidTriggerCondition = true;
                    }
                    else if (triggerOperands != null)
                    {
                        // Only the first operand is tested for these trigger types, and it must be
                        // a readable or read-write bit device.
                        deviceAddress = triggerOperands[0].strDeviceID;
                        if (IsInvalidDeviceAddress(deviceAddress, "BIT_R_RW", true, isInternalOnly))
                        {
                            isInValidTriggerCondition = true;
                        }
                    }
                    else
                    {
                        isInValidTriggerCondition = true;
                    }

                    break;
                case eTriggerType.E_SATISFY_THE_CONDITION:
                case eTriggerType.SATISFY_ON_TO_OFF:
                    triggerSettingID = triggerConditionCDC.DeviceORTriggerCondtnID;
                    // An ID of zero is treated as invalid, with no further checks.
                    if (triggerSettingID == 0)
                    {
                        isInValidTriggerCondition = true;
                        break;
                    }

                    if (triggerOperands.Count > 0)
                    {
                        // The script is regenerated from the ID, so both the stored condition text
                        // and the manager's current script must pass the emptiness and "[]" test.
                        triggerScriptCondition = isVisible
                            ? TriggerConditionManager.Default.GetTriggerVisibleConditionScript(triggerSettingID, true)
                            : TriggerConditionManager.Default.GetTriggerConditionScript(triggerSettingID, true);
                        if (IsInvalidSatisfyCondition(customCondition) || IsInvalidSatisfyCondition(triggerScriptCondition))
                        {
                            isInValidTriggerCondition = true;
                        }
                        else
                        {
                            for (int triggerOperandCount = 0;
                                triggerOperandCount < triggerOperands.Count;
                                triggerOperandCount++)
                            {
                                // Only device operands are validated, against any device type
                                // ("ALL"); operands of other kinds are not checked.
                                if (triggerOperands[triggerOperandCount].m_eTriggerOperand ==
                                    eTriggerOperandType.E_OPERAND_DEVICE)
                                {
                                    if (IsInvalidDeviceAddress(triggerOperands[triggerOperandCount].strDeviceID, "ALL",
                                        true, isInternalOnly))
                                    {
                                        isInValidTriggerCondition = true;
                                        // The first invalid device operand ends the loop, since
                                        // the result cannot change after that.
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            return isInValidTriggerCondition;
        }

        private bool IsInvalidSatisfyCondition(string condition, bool onlyCheckEmpty = false)
        {
            // Null or empty is always invalid. Unless onlyCheckEmpty is set, text containing "[]"
            // is invalid too, so "[] > 5" fails while "" fails in both modes.
            return string.IsNullOrEmpty(condition) || (!onlyCheckEmpty && condition.Contains("[]"));
        }

        /// <summary>
        /// Checking Whether Option Tab is true
        /// </summary>
        private bool IsInvalidOptionTab(PartCommonDataCDC partCommandDataCDC)
        {
            // Numerical input parts check the input arithmetic expression first and then the
            // display expression. Numeric display parts check only the display expression. Each
            // expression uses the part's own DataType, and the method returns as soon as one
            // branch decides on true.
            bool invalidOptionTab = false;

            if (partCommandDataCDC is NumericalInputCDC)
            {
                if (partCommandDataCDC.InputArithmatic == eCheckState.E_CHECKED)
                {
                    if (CheckValidDeviceAddress(partCommandDataCDC.Input_Arithmatic, partCommandDataCDC.DataType))
                    {
                        invalidOptionTab = false;
                    }
                    else
                    {
                        return invalidOptionTab = true;
                    }
                }
                if (partCommandDataCDC.DisplayArithmatic == eCheckState.E_CHECKED)
                {
                    if (CheckValidDeviceAddress(partCommandDataCDC.Display_Arithmatic, partCommandDataCDC.DataType))
                    {
                        invalidOptionTab = false;
                    }
                    else
                    {
                        return invalidOptionTab = true;
                    }
                }
            }
            if (partCommandDataCDC is NumericDisplayCDC)
            {
                if (partCommandDataCDC.DisplayArithmatic == eCheckState.E_CHECKED)
                {
                    if (CheckValidDeviceAddress(partCommandDataCDC.Display_Arithmatic, partCommandDataCDC.DataType))
                    {
                        invalidOptionTab = false;
                    }
                    else
                    {
                        return invalidOptionTab = true;
                    }
                }
            }
            return invalidOptionTab;
        }

        private bool CheckValidDeviceAddress(string scriptData, eDataType dataType)
        {
            bool isInValidOptionTabSettings = false;
            IScript script = new Script();
            ConfigManager configManager = ConfigManager.Instance;
            // The expression is wrapped as an assignment statement, so "x*2" becomes "RETURN =
            // x*2;", and is compiled with the part's data type mapped to a script type.
            script.ScriptData = @"RETURN = " + scriptData + ";";
            script.ScriptDataType = NV3HelperFunctions.GetScriptDataType(dataType);
            IScriptCode scriptCode = script.ScriptCode;
            string errorMsg = null;
            // Device addresses are first converted from their stored form to display form, because
            // the compiler parses the display text. It compiles with the converter launcher, and
            // scriptCode is passed by ref.
            int returnResult = ScriptHandler.Instance.Compile(
                (ScriptHandler.Instance.ConvertDeviceAddressFromCDCToDisplay.Invoke(script.ScriptData, false)),
                configManager.GetDataType(script.ScriptDataType, ScriptLauncher.CONVERTER), 
                ScriptLauncher.CONVERTER, ref scriptCode, false, out errorMsg);
            // Compile returning 0 yields false from this method; any other result yields true.
            if (returnResult.Equals(0))
            {
                isInValidOptionTabSettings = false;
            }
            else
            {
                isInValidOptionTabSettings = true;
            }

            return isInValidOptionTabSettings;
        }
        private static string GetScreenTypeName(IDrawScreen screen)
        {
            // Any screen type other than "Base Screen" is labelled as a popup screen.
            string screenType = screen.GetComponent().Type;

            if (screenType == "Base Screen")
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_BASE_SCREEN_50");
            }
            else
            {
                screenType = XMLResourceManager.Default.GetMLString("WNV_SCREENTYPE_POPUP_SCREEN_50");
            }

            return screenType;
        }

        private bool ValidationOfInvalidScript()
        {
            // Counts failing scripts in the shared script list, which is also stored into the
            // scriptList field.
            int invalidCount = 0;
            scriptList = WNVManager.Default.ScriptListWNV;
            string strErrorMsg = XMLResourceManager.Default.GetMLString("WNV_SCRIPTERROR_IN_SCRIPTMANEGER_50");

            for (int scriptCount = 0; scriptCount < scriptList.Count; scriptCount++)
            {
                // Scripts whose Error text is "NG" are failing. The loop stops at the first one,
                // so only a single dialog message is ever added however many scripts fail.
                if (string.Equals(scriptList.ElementAt(scriptCount).Value.Error, "NG"))
                {
                    invalidCount++;
                    break;
                }
            }

            if (invalidCount > 0)
            {
                AddDialogMessage(strErrorMsg, ProjectDialog.SCRIPT_MANAGER);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For each non-default e-mail/SNS setting it checks the report device, the trigger
        /// condition, a non-empty mail body and every device block in the body. Report and trigger
        /// devices are collected into deviceStructDic along the way. Returns false on the first
        /// failure or when more than 255 devices have been collected.
        /// </summary>
        private bool ValidateEmailSettingsDevice<T>(List<DEVICE_STRUCT> deviceStructDic, List<T> settingsCDCList)
            where T : EmailSNSDataBaseCDC
        {
            bool isValidateEmailSettingsDevice = true;
            foreach (var item in settingsCDCList)
            {
                EmailSNSDataBaseCDC emailSettingsCDC = item as EmailSNSDataBaseCDC;
                if (!emailSettingsCDC.IsDefault)
                {
                    if (emailSettingsCDC.IfUseReportDeviceCheck)
                    {
                        if (IsInvalidDeviceAddress(emailSettingsCDC.UseReportDeviceName, "BIT_RW", true))
                        {
                            isValidateEmailSettingsDevice = false;
                            break;
                        }

                        // Report devices for which CheckForHostDevice is false are added to the
                        // caller's device list; host devices are not collected.
                        if (!(NV3HelperFunctions
                            .CheckForHostDevice(
                                NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                                    emailSettingsCDC.UseReportDeviceName, "BIT_RW"))))
                        {
                            DEVICE_STRUCT deviceInfoStruct = new DEVICE_STRUCT(true);
                            WindOINV3.Serialization.SerializationManager.Default.GetDeviceInfo(
                                emailSettingsCDC.UseReportDeviceName, ref deviceInfoStruct);
                            // Bit is cleared before the duplicate check so that entries differing
                            // only in bit position are added once to the list.
                            deviceInfoStruct.Bit = 0;
                            if (!deviceStructDic.Contains(deviceInfoStruct))
                            {
                                deviceStructDic.Add(deviceInfoStruct);
                            }
                        }
                    }

                    WindOINV3.CDC.TriggerConditionSettingCDC triggerCondition =
                        TriggerConditionManager.Default.GetTriggerConditionSettingCDC(emailSettingsCDC
                            .ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
                    // Uses the input (non-visible) side of the trigger condition.
                    if (IsInValidTriggerCondition(emailSettingsCDC.ObjTriggerConditionCDC, triggerCondition))
                    {
                        isValidateEmailSettingsDevice = false;
                        break;
                    }

                    // Adds the trigger condition's devices to the same shared list, so they count
                    // toward the 255 limit.
                    WNVScreenEntityManager.Default.GetTriggerConditionDevice(triggerCondition, ref deviceStructDic);
                    // A setting with no mail body blocks at all is invalid.
                    if (emailSettingsCDC.MailBodyBlockList.Count == 0)
                    {
                        isValidateEmailSettingsDevice = false;
                        break;
                    }

                    //Validating Device Script Text of EmailSettingsDeviceCDC  
                    List<EmailSettingsDeviceCDC> emailBodyDeviceList = new List<EmailSettingsDeviceCDC>();
                    // Only device blocks in the body are validated; other block kinds are ignored.
                    emailSettingsCDC.MailBodyBlockList
                        .Where(block => block is EmailSettingsDeviceCDC)
                        .ToList()
                        .ForEach(block => emailBodyDeviceList.Add((EmailSettingsDeviceCDC)block));
                        
                    foreach (EmailSettingsDeviceCDC mailBodyDevice in emailBodyDeviceList)
                    {
                        if (IsInvalidDeviceAddress(mailBodyDevice.InsertDevice, "WORD_R_RW", true))
                        {
                            isValidateEmailSettingsDevice = false;
                            // These breaks leave only the inner loop. The outer loop then moves on
                            // to the next setting and keeps collecting devices, while the flag
                            // stays false.
                            break;
                        }

                        if (WNVManager.Default.IsOutOfRangeDevice(mailBodyDevice))
                        {
                            isValidateEmailSettingsDevice = false;
                            break;
                        }
                    }
                }
            }

            // The limit covers the whole list, including any entries the caller passed in. For
            // example, 250 entries on entry plus 6 new devices gives 256, which fails.
            if (isValidateEmailSettingsDevice && deviceStructDic.Count > 255)
            {
                isValidateEmailSettingsDevice = false;
            }

            return isValidateEmailSettingsDevice;
        }

        /// <summary>
        /// Validating WebPage components and its child components are exist
        /// </summary>
        private bool ValidateWebPage()
        {
            bool validatePage = true;

            string baseFilePath = WNVManager.Default.GetWebPageSettingFolderPath();

            List<string> notFoundWebPageFilePaths = new List<string>();
            List<string> notFoundWebChildPageFilePaths = new List<string>();

            // The tree manager fills both lists with the paths of web pages and child pages it
            // cannot find.
            WNVManager.ProjectWindowTreeManager.UpdateChildWebPageNodeImage(ref notFoundWebPageFilePaths,
                ref notFoundWebChildPageFilePaths);

            if (notFoundWebPageFilePaths.Count > 0 || notFoundWebChildPageFilePaths.Count > 0)
            {
                validatePage = false;
                string strWebPageFile;
                string strErrorMsg = string.Empty;

                foreach (string notFoundWebPage in notFoundWebPageFilePaths)
                {
                    // Each message names only the file, while the full path goes with it so the
                    // entry can be linked to the missing file.
                    strWebPageFile = Path.GetFileName(notFoundWebPage);
                    strErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFOWINDOW_WEBPAGE_50"),
                        strWebPageFile);
                    AddWebPage(strErrorMsg, ProjectDialog.WebPageValidation, notFoundWebPage);
                }

                foreach (string notFoundWebChildPage in notFoundWebChildPageFilePaths)
                {
                    strWebPageFile = Path.GetFileName(notFoundWebChildPage);
                    strErrorMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_INFOWINDOW_WEBPAGE_50"),
                        strWebPageFile);
                    // Child pages are reported under a separate dialog kind from top-level pages,
                    // but with the same message text.
                    AddWebPage(strErrorMsg, ProjectDialog.WebChildPageValidation, notFoundWebChildPage);
                }
            }

            return validatePage;
        }

        /// <summary>
        /// Reports polygons and polylines that have more points than the apex limit configured for
        /// the screen's type. Groups are searched recursively, so shapes in nested groups are also
        /// checked.
        /// </summary>
        private void ValidationOfPolygonPolyline(IDrawScreen screen, WindOINV3.Common.IComponent com)
        {
            if (com.ComponentType == "POLYGON" ||
                com.ComponentType == "POLYLINE")
            {
                Point[] pts = null;
                pts = com.PolyPoints.ToArray();
                if (pts != null)
                {
                    int count = 0;
                    // The limit comes from the configuration database and depends on the screen
                    // type string.
                    WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetApexPolyLineCount(ref count,
                        screen.GetComponent().Type);
                    if (pts.Length > count)
                    {
                        // The message stacks the screen label and number, the resource text and
                        // "points / limit". For example, 120 points against a limit of 100 on base
                        // screen 3 ends with "120 / 100".
                        string msg = GetScreenTypeName(screen) + " " + screen.GetComponent().Number.ToString() + "\n"
                                     + XMLResourceManager.Default.GetMLString(
                                         "WNV_APEXPOLYLINE_APEXPOLYLINE_IN_PROJECT_50") + "\n" + pts.Length.ToString() +
                                     " / " + count.ToString();
                        AddScreenMessage(msg, screen, ErrorCategory.Wait);
                    }
                }
            }
            else if (com.ComponentType == "GROUP")
            {
                foreach (WindOINV3.Common.IComponent groupcom in (com as GroupComponent).ComponentList)
                {
                    ValidationOfPolygonPolyline(screen, groupcom);
                }
            }
        }

        /// <summary>
        /// Check for Empty Devices for VideoDisplay 
        /// </summary>
        private string CheckVideoDisplayForEmptyDevices(string deviceAddress, ref bool emptyDeviceFound,
            WindOINV3.Common.IComponent comp, ref bool invalidConditionFound)
        {
            // Returns an empty string when nothing is wrong. Only the full-screen device is
            // checked, and only on OI types for which IsDualChannelAndAVIMovie is true and when
            // its checkbox is set.
            string emptyDeviceMessage = string.Empty;

            VideoDisplayCDC videoDisplayCDC =
                ((comp as PartObjectComponent)?.partDataCDC as VideoDisplayCDC);

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() &&
                videoDisplayCDC.FullScreenDeviceCheck == eCheckState.E_CHECKED)
            {
                if (IsInvalidDeviceAddress(videoDisplayCDC.FullScreenDevice, "BIT_R_RW", true))
                {
                    emptyDeviceFound = true;
                    emptyDeviceMessage = deviceAddress +
                                         XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " +
                                         videoDisplayCDC.PartName;
                }
            }
            return emptyDeviceMessage;
        }

        /// <summary>
        /// ValidationScriptManager
        /// </summary>
        public bool ValidationScriptManager()
        {
            // The && short-circuits, so the LK/LKR address check runs only when no script is
            // marked "NG".
            bool scriptManager = ValidationOfInvalidScript() && ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SCRIPTMANAGER_50"));
            // The script manager's tree node shows an error image when either check fails.
            WNVManager.Default.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_SCRIPT_MGR_50", !scriptManager);

            string error = XMLResourceManager.Default.GetMLString("WNV_SCRIPTERROR_IN_SCRIPTMANEGER_50");
            
            // The result is true when the current message list holds any error at all, including
            // errors added by other validations, not only the outcome of the checks above.
            return MessageHandler.GetCurrentMessageList().GetErrorList().Count > 0;
            
        }
        /// <summary>
        /// This method used to validate EtherNetIP before download.
        /// </summary>
        public bool ValidationEtherNetIPBeforeDownload()
        {
            bool Result = true;
            int Error = 0;
            // The EIP data table from the project settings is validated as a whole. On failure a
            // single project-settings dialog message is added, and the returned error code is not
            // inspected.
            if (!CommonDelegateEtherNetIP.Instance.ValidationEtherNetIP(WNVManager.Default.projectSettingCDC.EIPDataTable, out Error))
            {
                Result = false;
                AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EIP_HAS_ERROR"), ProjectDialog.ProjectSettingsEIP);
            }

            return Result;
        }

        #endregion
        #region Properties


        public List<string> ButtonNameListForQAT
        {
            get => buttonNameListForQAT;
            set => buttonNameListForQAT = value;
        }

        public bool IsLaunchedFromCommandLineArguments
        {
            get => isLaunchedFromCommandLineArguments;
            set => isLaunchedFromCommandLineArguments = value;
        }

        /// <summary>
        /// Exposes the shared WNVManager instance, so every MainForm sees the same manager.
        /// </summary>
        public WNVManager WNVManager => WNVManager.Default;

        #endregion
        /// <summary>
        /// Static, so the command-line file path is shared across all form instances.
        /// </summary>
        public static string FilePathFromCommandLine
        {
            get => filePathFromCommandLine; 
            set => filePathFromCommandLine = value; }

        public bool IsBeforeOpenFileFromCommandLineArguments
        {
            get => isBeforeOpenFileFromCommandLineArguments; 
            set => isBeforeOpenFileFromCommandLineArguments = value; }

    }
}
