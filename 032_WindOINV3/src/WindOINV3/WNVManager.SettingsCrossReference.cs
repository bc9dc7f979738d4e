/*
 * Builds a device-address cross-reference for the project-wide settings: sound, user accounts,
 * text groups, user communication, scripts, recipes, data copy, project settings, data logging,
 * alarm log, operation log, preventive maintenance, multimedia and email. Each collector gathers
 * the device addresses one settings area uses, sets a localized part name and a screen label, and
 * hands them to SetCrossRefrenceData. That method appends one entry per non-empty address to a
 * dictionary keyed by address, so the order of collector calls decides the order of entries under
 * each address. The usedDevices, part-name and screen-name arguments are passed by ref and
 * overwritten, so after a call the caller holds the last values set. Every recorded address is
 * also parsed for LK and LKR numbers: static running maxima are raised, and part names whose
 * address reaches the project limit go into a shared list, while screen components get a similar
 * check that flags the component and screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.ScriptManager.ScriptCompiler;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Globals.ResourceManagement;
using MultiOIType = WindOINV3.Common.MultiOIType;

namespace WindOINV3
{
    public partial class WNVManager
    {
        /// <summary>
        /// Records sound-settings devices under the localized sound part name. It takes the trigger
        /// device of every sound entry whose condition is Trigger, labeled with the ID column text
        /// plus that entry's ID. It then adds the volume-change and mute devices, each only when
        /// its checkbox is checked, with an empty screen name.
        /// </summary>
        private void GetCrossRefrenceDataForSound(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ref string prtName, ref string ScreenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50");
            ScreenName = string.Empty;
            foreach (SoundSettingsCDC.SOUNDSETTINGS_STRUCT currentSoundSettings in Default.projectCDC.SoundSettingsCDC.SoundSettingsList)
            {
                if (currentSoundSettings.TriggerCondition == TriggerCondition.Trigger)
                {
                    // A fresh list per entry keeps devices of earlier entries from being recorded
                    // again under this entry's label.
                    usedDevices = new List<string>();
                    usedDevices.Add(currentSoundSettings.TriggerDeviceAddress);
                    ScreenName = XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DGV_COL_ID_50") + currentSoundSettings.ID.ToString();
                    SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
                }
            }
            if (Default.projectCDC.SoundSettingsCDC.IsChangeVolumeLevel == eCheckState.checkState)
            {
                usedDevices = new List<string>();
                usedDevices.Add(Default.projectCDC.SoundSettingsCDC.ChangeVolumeLevel);
                // Clears the label so the volume device does not inherit the last sound entry's ID
                // label.
                ScreenName = string.Empty;
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
            }
            if (Default.projectCDC.SoundSettingsCDC.IsEnableMute == eCheckState.checkState)
            {
                usedDevices = new List<string>();
                usedDevices.Add(Default.projectCDC.SoundSettingsCDC.EnableMute);
                ScreenName = string.Empty;
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
            }
        }
        /// <summary>
        /// Records user-account devices as two groups. The status, change-user and not-authorized
        /// report devices go under the user-accounts part name, and the store-security-settings top
        /// device goes under a separate part name; both groups have an empty screen name. Any of
        /// these addresses left empty is skipped by SetCrossRefrenceData.
        /// </summary>
        private void GetCrossRefrenceDataForAccountSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ref string prtName, ref string ScrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50");
            ScrrenName = string.Empty;
            usedDevices = new List<string>();
            usedDevices.Add(UserManagerCDC.Instance.StatusDevice);
            usedDevices.Add(UserManagerCDC.Instance.ChangeUserDevice);
            usedDevices.Add(UserManagerCDC.Instance.TxtReportWhenNotAuthorized);
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
            prtName = XMLResourceManager.Default.GetMLString("WNV_STORE_GROUP_NAME_TO_DEVICE_ADDRESS_50");
            ScrrenName = string.Empty;
            usedDevices = new List<string>();
            usedDevices.Add(UserManagerCDC.Instance.StoreSecuritySettingsTopDevice);
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        /// <summary>
        /// Records the single text-group switch device with an empty screen name.
        /// </summary>
        private void GetCrossRefrenceDataForTextManager(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ref string prtName, ref string ScrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_TEXT_GROUP_SETTINGS_50");
            ScrrenName = string.Empty;
            usedDevices = new List<string>();
            usedDevices.Add(MessageBrowserCDC.SwitchTextGroup);
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);

        }
        /// <summary>
        /// Walks the user-communication protocols by index and records the devices of each normal
        /// command, plus those of each inching command when inching is in use. The flag at the same
        /// index in isCommunicationUsed decides whether a protocol is visited at all, so the array
        /// needs a slot for every index read. partName is never assigned here, so entries carry
        /// whatever part name the caller passed in, and the screen name is always the localized
        /// user-communication label.
        /// </summary>
        private void GetCrossRefrenceDataForCommandSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string partName, ref string ScreenName, bool[] isCommunicationUsed)
        {
            ScreenName = XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_50");
            for (int protocolIndex = 0; protocolIndex < projectCDC.ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Count; protocolIndex++)
            {
                if (!isCommunicationUsed[protocolIndex])
                    continue;

                var currentProtocol = projectCDC.ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC[protocolIndex];
                for (int commandIndex = 0; commandIndex < currentProtocol.NormalCommandList.Count; commandIndex++)
                {
                    // Each command supplies its own device list, which replaces usedDevices rather
                    // than adding to it.
                    usedDevices = currentProtocol.NormalCommandList[commandIndex].GetCrossReferenceInformation();
                    SetCrossRefrenceData(LocalCrossRefData, usedDevices, partName, ScreenName);
                }
                // Inching commands are recorded only when IsProtocolInchingUsed accepts this
                // protocol's inching setting; otherwise only normal commands count.
                if (IsProtocolInchingUsed(currentProtocol.InchingUse, false))
                {
                    for (int inchingIndex = 0; inchingIndex < currentProtocol.InchingCommandList.Count; inchingIndex++)
                    {
                        usedDevices = currentProtocol.InchingCommandList[inchingIndex].GetCrossReferenceInformation();
                        SetCrossRefrenceData(LocalCrossRefData, usedDevices, partName, ScreenName);
                    }
                }
            }
        }
        /// <summary>
        /// Records the devices used by compiled scripts. usedDevices is reset for every script, but
        /// a script is recorded only when its used-device info is non-empty and its Error text
        /// equals "OK". The label is the localized script text, " - " and the script ID. Scripts
        /// that fail either check add nothing and leave the screen name at its previous value.
        /// </summary>
        private void GetCrossRefrenceDataForScriptCommand(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ref string prtName, ref string ScrrenName)
        {
            List<UsedDeviceInfo> devicesInScriptCommand = null;
            prtName = XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SCRIPTMANAGER_50");
            ScrrenName = string.Empty;
            foreach (int keysScript in scriptListWNV.Keys)
            {
                usedDevices = new List<string>();
                IScript chScript = scriptListWNV[keysScript];
                if (chScript.ArrUsedDevicesInfo.Count > 0)
                {
                    // Device info is looked up by the script's own ScriptId, not by the key under
                    // which scriptListWNV holds the script.
                    devicesInScriptCommand = chScript.ArrUsedDevicesInfo[chScript.ScriptId];
                    uint count = (uint)devicesInScriptCommand.Count;
                    if (chScript.Error == "OK")
                    {
                        for (int index = 0; index < count; index++)
                        {
                            // Only the device name of each used-device record is kept; the rest of
                            // the record is not part of the cross-reference.
                            usedDevices.Add(devicesInScriptCommand[index].m_sDeviceName);
                        }
                        ScrrenName = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_50") + " - " + chScript.ScriptId.ToString();
                        SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
                    }
                }
            }
        }

        /// <summary>
        /// Records recipe devices block by block from the recipeSettingsCDC field rather than the
        /// projectCDC parameter. Each block first adds its block-level devices, then the devices of
        /// its 16 channels. Example: block index 0 gives the block label "Ch.1 - 15" and channel
        /// labels "Ch.1 - 0" through "Ch.1 - 15", so block-level entries share a label with channel
        /// 15.
        /// </summary>
        private void GetCrossRefrenceDataForRecipeSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string scrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50");
            for (int i = 0; i < recipeSettingsCDC.NoofBlock; i++)
            {
                usedDevices = new List<string>();
                usedDevices = recipeSettingsCDC.RecipeBlockArray[i].GetBlockCrossReferenceInformation();
                scrrenName = "Ch." + (i + 1).ToString() + " - " + 15.ToString();
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, scrrenName);

                // The channel count is fixed at 16 per block, so each RecipeChannelArray must hold
                // at least 16 entries.
                for (int j = 0; j < 16; j++)
                {
                    usedDevices = new List<string>();
                    usedDevices = recipeSettingsCDC.RecipeBlockArray[i].RecipeChannelArray[j].GetChannelCrossReferenceInformation();
                    scrrenName = "Ch." + (i + 1).ToString() + " - " + j.ToString();
                    SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, scrrenName);
                }
            }
        }
        /// <summary>
        /// Get CrossReference Information For DataCopy Settings
        /// </summary>
        /// <param name="localCrossReferenceData">WNV Cross Reference</param>
        /// <param name="usedDevices">used Devices </param>
        /// <param name="partName">part Name</param>
        /// <param name="screenName">screen Nmae</param>
        private void GetCrossRefrenceDataForDataCopySettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            // Default data-copy entries are skipped entirely. For the others, the localized
            // screen-name template is filled with the entry's DataCopyNo, and the entry supplies
            // its own device list.
            partName = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE");
            foreach (DataCopySettingCDC dataCopyCDCList in projectCDC.DataCopyCDC.DataCopySettingCDCList)
            {
                if (!dataCopyCDCList.IsDefault)
                {
                    screenName = string.Format(XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_SCREEN_NAME"), dataCopyCDCList.DataCopyNo.ToString());
                    usedDevices = dataCopyCDCList.GetCrossReferenceInformation();
                    SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
                }
            }
        }

        /// <summary>
        /// Checks one device address of a screen component against the project's LK and LKR limits.
        /// An address at or above the limit flags both the component and its screen as erroneous.
        /// Example: with MaxLKAddress 100, "LK 99" passes and "LK 100" flags. Either way the
        /// running maxima are raised afterwards.
        /// </summary>
        private static void SetMaxLKAndLKRDeviceAddressForPartObjects(string usedDeviceAddrees, IComponent comp, IScreen screen)
        {
            //if the setting contains LK or LKR then check the max limit
            uint LKDeviceAddress = 0;
            uint LKRDeviceAddress = 0;
            GetMaxLKAndLKRDeviceAddress(usedDeviceAddrees, ref LKDeviceAddress, ref LKRDeviceAddress);
            // Values stay 0 for addresses that are not LK or LKR, so such addresses never trip
            // this test.
            if (LKRDeviceAddress > Default.projectSettingCDC.MaxLKRAddress - 1 || LKDeviceAddress > Default.projectSettingCDC.MaxLKAddress - 1)
            {
                comp.ErrorInComponent = true;
                screen.ErrorInScreen = true;
            }
            SetMaxLKAndLKRDeviceAddress(LKDeviceAddress, LKRDeviceAddress);
        }
        /// <summary>
        /// The static maxima only grow, so a call with 0, as for a non-LK address, never lowers
        /// them.
        /// </summary>
        private static void SetMaxLKAndLKRDeviceAddress(uint LKDeviceAddress, uint LKRDeviceAddress)
        {
            //Get thes Maximum LK and LKR Device Address
            if (LKDeviceAddress > MaxLKDeviceAddress)
                MaxLKDeviceAddress = LKDeviceAddress;
            if (LKRDeviceAddress > MaxLKRDeviceAddress)
                MaxLKRDeviceAddress = LKRDeviceAddress;
        }

        /// <summary>
        /// Splits the address on spaces and needs an exact first token of "LKR" or "LK" plus a
        /// second token. Otherwise neither ref is touched and both keep the caller's value.
        /// Examples: "LKR 123.4" gives LKR 123, "LK 50" gives LK 50, "D 100" gives nothing.
        /// Convert.ToUInt32 throws FormatException for a non-numeric token and OverflowException
        /// beyond the uint range.
        /// </summary>
        private static void GetMaxLKAndLKRDeviceAddress(string usedDeviceAddrees, ref uint LKDeviceAddress, ref uint LKRDeviceAddress)
        {
            string[] deviceAddress = usedDeviceAddrees.Split(new char[] { ' ' });
            if (deviceAddress[0].Equals("LKR") && deviceAddress.Count() > 1)
            {
                // Only the LKR branch drops the part after a dot before converting.
                if (deviceAddress[1].Contains("."))
                    deviceAddress[1] = deviceAddress[1].Substring(0, deviceAddress[1].IndexOf("."));
                LKRDeviceAddress = Convert.ToUInt32(deviceAddress[1]);
            }
            else if (deviceAddress[0].Equals("LK") && deviceAddress.Count() > 1)
            {
                LKDeviceAddress = Convert.ToUInt32(deviceAddress[1]);
            }
        }

        /// <summary>
        /// Scans the communication interfaces to learn which of the three protocols and the
        /// sub-host are selected, then records command settings for the used protocols, then
        /// sub-host settings only when a sub-host interface exists. Both calls share the same ref
        /// arguments, so the sub-host call's values are what the caller finally sees.
        /// </summary>
        private void CheckAndGetCrossReferenceForUserCommunicationAndSubHost(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            bool isSubHostUsed = false;
            // Slots 0 to 2 stand for Protocol1 to Protocol3 and line up with the ArrProtocolCDC
            // indexes read in GetCrossRefrenceDataForCommandSettings.
            bool[] isCommunicationUsed = new bool[3];

            foreach (InterfaceBaseCDC interfaceBaseCDC in projectCDC.ProjectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                switch (interfaceBaseCDC.SelectableProtocol)
                {
                    case eSelectableProtocol.Protocol1:
                        isCommunicationUsed[0] = true;
                        break;
                    case eSelectableProtocol.Protocol2:
                        isCommunicationUsed[1] = true;
                        break;
                    case eSelectableProtocol.Protocol3:
                        isCommunicationUsed[2] = true;
                        break;
                    default:
                        break;
                }
                // SubHost is tested outside the switch because the switch's default branch ignores
                // it.
                if (interfaceBaseCDC.SelectableProtocol == eSelectableProtocol.SubHost)
                    isSubHostUsed = true;
                // Stops scanning once all three protocols and the sub-host are found, since
                // further interfaces cannot change any flag.
                if (isSubHostUsed && isCommunicationUsed[0] && isCommunicationUsed[1] && isCommunicationUsed[2])
                    break;
            }

            GetCrossRefrenceDataForCommandSettings(LocalCrossRefData, ref usedDevices, projectCDC, ref prtName, ref ScrrenName, isCommunicationUsed);

            if (isSubHostUsed)
                GetCrossRefrenceDataForSubHostCommunicationSetting(LocalCrossRefData, ref usedDevices, projectCDC, ref prtName, ref ScrrenName);
        }
        /// <summary>
        /// Records communication-interface devices under the project-settings part name and the
        /// communication-interface tab label.
        /// </summary>
        private void GetCrossRefrenceForCommunicationInterface(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            usedDevices = projectCDC.ProjectSettingCDC.CommunicationInterface.GetCrossReferenceInformation();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_COMMINTERFACE_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        /// <summary>
        /// Records the host-interface network tab devices under the project-settings part name.
        /// </summary>
        private void GetCrossRefrenceForCommunicationDriverNetwork(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            usedDevices = projectCDC.ProjectSettingCDC.objHostIFNetworkCDC.GetCrossReferenceInformationForNetworkTab();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_COMMUNICATION_DRIVER_NETWORK_TAB_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        /// <summary>
        /// Records web-server devices, taken from the communication interface, under the web-server
        /// tab label.
        /// </summary>
        private void GetCrossRefrenceForWebServer(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScreenName)
        {
            usedDevices = projectCDC.ProjectSettingCDC.CommunicationInterface.GetCrossReferenceInformationForWebServer();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScreenName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_WEBSERVER_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
        }
        /// <summary>
        /// Records FTP-server devices under the FTP tab label.
        /// </summary>
        private void GetCrossRefrenceForFTPServer(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScreenName)
        {
            usedDevices = projectCDC.ProjectSettingCDC.FTPServerCDC.GetCrossReferenceInformationForFTPServer();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScreenName = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_TAB_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
        }
        /// <summary>
        /// Records email-server devices under the email tab label of project settings.
        /// </summary>
        private void GetCrossRefrenceForEmailServer(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScreenName)
        {
            usedDevices = projectCDC.ProjectSettingCDC.EmailServerFunctionCDC.GetCrossReferenceInformationForEmailServer();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScreenName = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScreenName);
        }
        /// <summary>
        /// Records project-settings devices as up to four groups sharing one part name: system,
        /// host-interface driver, memory-access erase trigger, and MQTT. MQTT is added only when
        /// the current OI type supports it and it is enabled.
        /// </summary>
        private void GetCrossRefrenceForProjectSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            // Stays empty and only selects the overload of GetCrossReferenceInformation that takes
            // a driver file name.
            string hostIFDrvfile = string.Empty;
            usedDevices = projectCDC.ProjectSettingCDC.GetCrossReferenceInformation();
            prtName = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_SYSTEM_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
            usedDevices = projectCDC.ProjectSettingCDC.GetCrossReferenceInformation(hostIFDrvfile);
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_HOSTIFDRIVER_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);

            usedDevices = new List<string>();
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_MEMORY_50");
            usedDevices.Add(projectCDC.ProjectSettingCDC.EraseTriggerDeviceCFCard);
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);

            // Both the OI-type capability and the project's EnableMQTT flag must be true; the MQTT
            // table is not read otherwise.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled() && projectSettingCDC.EnableMQTT)
            {
                ScrrenName = XMLResourceManager.Default.GetMLString("MQTT_MQTT_SETINGS_0");
                // GetUsedDeviceAddress returns an object array whose first element must be a
                // List<string>; any other type makes the cast throw InvalidCastException.
                usedDevices = (List<string>)((object[])projectSettingCDC.MQTTTableLocal.GetUsedDeviceAddress())[0];
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
            }
        }
        /// <summary>
        /// Records data-logging devices. The clear-log device comes first with an empty screen
        /// name, then each channel's devices are labeled with the localized channel text and a
        /// number counted from 1, in array order.
        /// </summary>
        private static void GetCrossRefrenceForChannelDataSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            usedDevices = new List<string>();
            int channelno = 1;
            usedDevices.Add(projectCDC.ChannelDataSettingCDC.ClearLogDataDeviceName);
            prtName = XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_50");
            ScrrenName = string.Empty;
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
            foreach (ChannelDataCDC currentChannelDataCDC in projectCDC.ChannelDataSettingCDC.ChannelDataArray)
            {
                usedDevices = new List<string>();
                // Each channel's devices are copied into the fresh usedDevices list, so a channel
                // with no devices records nothing but still advances the channel number.
                List<string> channelDevives = new List<string>();
                channelDevives = currentChannelDataCDC.GetCrossReferenceInformation();
                if (channelDevives.Count > 0)
                {
                    foreach (string deviceaddress in channelDevives)
                    {
                        usedDevices.Add(deviceaddress);
                    }
                }
                ScrrenName = XMLResourceManager.Default.GetMLString("WNV_INDIVIDUAL_CHANNEL_NO_50") + " - " + channelno.ToString();
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
                channelno++;
            }
        }
        /// <summary>
        /// Appends one entry per non-empty address to LocalCrossRefData, keyed by the address, with
        /// an empty third field. The same address from several settings, or repeated within one
        /// list, gets one entry per occurrence. usedDevices must not be null, or the foreach throws
        /// NullReferenceException.
        /// </summary>
        private static void SetCrossRefrenceData(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, List<string> usedDevices, string prtName, string ScreenName)
        {
            foreach (string deviceaddress in usedDevices)
            {
                // Null or empty addresses come from unset settings fields and are skipped before
                // any LK check or entry is made.
                if (!string.IsNullOrEmpty(deviceaddress))
                {
                    // The limit check runs for every occurrence, before the entry is created, so
                    // maxima and the over-limit list cover all recorded addresses.
                    SetMaxLKAndLKRDeviceAddressForSettings(deviceaddress, prtName);
                    WindOINV3.Common.CrossReference.WNVCrossReference wnvCrossReferenceData = new WindOINV3.Common.CrossReference.WNVCrossReference(prtName, ScreenName, "", deviceaddress);
                    // An existing address gets the new entry appended to its list; a new address
                    // gets a one-entry list.
                    if (LocalCrossRefData.ContainsKey(deviceaddress))
                    {
                        List<WindOINV3.Common.CrossReference.WNVCrossReference> OldCrossRefData = LocalCrossRefData[deviceaddress];
                        OldCrossRefData.Add(wnvCrossReferenceData);
                        LocalCrossRefData[deviceaddress] = OldCrossRefData;
                    }
                    else
                    {
                        List<WindOINV3.Common.CrossReference.WNVCrossReference> NewCrossRefData = new List<WindOINV3.Common.CrossReference.WNVCrossReference>();
                        NewCrossRefData.Add(wnvCrossReferenceData);
                        LocalCrossRefData.Add(deviceaddress, NewCrossRefData);
                    }
                }
            }
        }

        /// <summary>
        /// The settings counterpart of the component check: it raises the maxima first, then adds
        /// the part name to SettingsListForLKANDLKR when the LK or LKR number is at or above the
        /// project limit.
        /// </summary>
        private static void SetMaxLKAndLKRDeviceAddressForSettings(string usedDeviceAddrees, string prtName)
        {
            //if the setting contains LK or LKR then check the max limit
            uint LKDeviceAddress = 0;
            uint LKRDeviceAddress = 0;
            GetMaxLKAndLKRDeviceAddress(usedDeviceAddrees, ref LKDeviceAddress, ref LKRDeviceAddress);
            //Get thes Maximum LK and LKR Device Address
            SetMaxLKAndLKRDeviceAddress(LKDeviceAddress, LKRDeviceAddress);

            if (LKRDeviceAddress > Default.projectSettingCDC.MaxLKRAddress - 1 || LKDeviceAddress > Default.projectSettingCDC.MaxLKAddress - 1)
            {
                // Each part name is listed once, however many of its addresses exceed the limit.
                if (!SettingsListForLKANDLKR.Contains(prtName))
                {
                    SettingsListForLKANDLKR.Add(prtName);
                }
            }
        }
        /// <summary>
        /// Records alarm-log channel devices with empty screen name reset first. For bit devices
        /// every channel of every block is recorded, 16 per block. For other device types only the
        /// first channel of each block is recorded.
        /// </summary>
        private static void GetCrossRefrenceForAlarmLogChannelSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            prtName = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
            ScrrenName = string.Empty;
            if (projectCDC.AlarmLogSettingsCDC.DeviceType == eDeviceType.E_DEVICETYPE_BIT)
            {
                int startIndex = 0;
                int channel = 0;
                int channelno = 0;
                
                for (int j = 1; j <= projectCDC.AlarmLogSettingsCDC.NoOfBlocks; j++)
                {
                    channelno = 0;
                    channel = startIndex;
                    // Block j covers array indexes (j-1)*16 to j*16-1. Example: with 2 blocks,
                    // indexes 0-15 become "Ch.1-0" to "Ch.1-15" and indexes 16-31 become "Ch.2-0"
                    // to "Ch.2-15".
                    for (; channel < j * 16; channel++)
                    {
                        usedDevices = projectCDC.AlarmLogSettingsCDC.AlarmLogChannelArray[channel].GetCrossReferenceInformation();
                        ScrrenName = "Ch." + j.ToString() + "-" + channelno.ToString();
                        SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
                        channelno++;
                    }
                    // Carries the next block's first index forward; it always equals j*16 here.
                    startIndex = channel;
                }
            }
            else
            {
                // channelno serves as both the array index and the label suffix and is not reset
                // per block. Example: blocks 1 and 2 read indexes 0 and 16 and are labeled
                // "Ch.1-0" and "Ch.2-16".
                int channelno = 0;
                for (int i = 0; i < projectCDC.AlarmLogSettingsCDC.NoOfBlocks; i++)
                {
                    ScrrenName = "Ch." + (i + 1).ToString() + "-" + channelno.ToString();
                    usedDevices = projectCDC.AlarmLogSettingsCDC.AlarmLogChannelArray[channelno].GetCrossReferenceInformation();
                    SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
                    channelno = channelno + 16;
                }
            }
        }
        /// <summary>
        /// Passing true asks the alarm-log settings for trigger devices only, recorded under the
        /// printing tab label.
        /// </summary>
        private void GetCrossRefrenceDataForAlarmLogPringSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            bool isGetOnlyTriggerDeviceInfo = true;
            usedDevices = projectCDC.AlarmLogSettingsCDC.GetCrossReferenceInformation(isGetOnlyTriggerDeviceInfo);
            prtName = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_PRINTING_TAB_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        private static void GetCrossRefrenceDataForOprationLog(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            usedDevices = projectCDC.OperationLogDataCDC.GetCrossReferenceInformation();
            prtName = XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50");
            ScrrenName = string.Empty;
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        /// <summary>
        /// Each preventive-maintenance entry adds its devices under the same part name with an
        /// empty screen name.
        /// </summary>
        private static void CrossRefrenceForPreventiveMaintenanceSetting(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            foreach (IndividualPMSCDC currentIndividualPMSCDC in projectCDC.PreventiveMaintenanceCDC.PreventiveMaintananceArray)
            {
                usedDevices = currentIndividualPMSCDC.GetCrossReferenceInformation();
                prtName = XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50");
                ScrrenName = string.Empty;
                SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
            }
        }
        /// <summary>
        /// Records the general alarm-log devices, which the printing call above narrows to trigger
        /// devices, under the general tab label.
        /// </summary>
        private static void CrossRefrenceForAlarmLogSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> LocalCrossRefData, ref List<string> usedDevices, ProjectCDC projectCDC, ref string prtName, ref string ScrrenName)
        {
            usedDevices = projectCDC.AlarmLogSettingsCDC.GetCrossReferenceInformation();
            prtName = XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50");
            ScrrenName = XMLResourceManager.Default.GetMLString("WNV_GENERAL_50");
            SetCrossRefrenceData(LocalCrossRefData, usedDevices, prtName, ScrrenName);
        }
        /// <summary>
        /// Records multimedia devices under the recording tab label, taking them from MultimediaCDC
        /// rather than from the project object.
        /// </summary>
        private void GetCrossRefrenceDataForMultimediaSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50");
            screenName = XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_RECORD_TABNAME_50");
            usedDevices = MultimediaCDC.GetCrossReferenceInformation();
            SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
        }
        /// <summary>
        /// Default email entries are skipped. For the others, the localized screen-name template is
        /// filled with the entry's EmailNumber, and the entry supplies its own devices.
        /// </summary>
        private void GetCrossRefrenceDataForEmailSettings(Dictionary<string, List<WindOINV3.Common.CrossReference.WNVCrossReference>> localCrossReferenceData, ref List<string> usedDevices, ref string partName, ref string screenName)
        {
            partName = XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50");
            foreach (EmailSettingsDataRangeCDC emailSettingsCDCList in projectCDC.EmailSettingsCDC.EmailSettingsList)
            {
                if (!emailSettingsCDCList.IsDefault)
                {
                    screenName = string.Format(XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_SCREEN_NAME_50"), emailSettingsCDCList.EmailNumber.ToString());
                    usedDevices = emailSettingsCDCList.GetCrossReferenceInformation();
                    SetCrossRefrenceData(localCrossReferenceData, usedDevices, partName, screenName);
                }
            }
        }
    }
}
