/*
 * Checks the device addresses entered in project settings, the alarm log, the text manager, the
 * e-mail address book, FTP server and FTP file transfer settings, with each validator reading its
 * settings from the shared WNVManager.Default objects. Most checks run only when the setting's
 * check box or enable flag is on, and they pass the address to IsInvalidDeviceAddress with a
 * filter string such as WORD_RW or BIT_R_RW. CheckDeviceValid can add a range check through
 * TCEManager. Most validators stop at the first failure, but ValidateAlarmLogSettingDevices can
 * instead blank each failing address and carry on. ValidateProjectSettingsDevices runs helper
 * checks for Ethernet interfaces, driver monitoring, sub-host and user communication, and the
 * e-mail server function in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreTweet;
using DevComponents.DotNetBar;
using TCE;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.Global;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV4.WNVHelp;
using GartaVan;
using WindOINV4.WCFNetNamedPipeService;
using System.Runtime;
using WindOINV3.Common;
using System.ServiceModel;
namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// Validate the device settings page in alarm log dialog
        /// </summary>
        public bool ValidateAlarmLogSettingDevices(bool isSetBlankDevice = false)
        {
            // Works on the shared alarm log settings object in place, so any address it clears
            // stays cleared in WNVManager.Default.alarmlogSettingsCDC. With isSetBlankDevice
            // false, the method returns false at the first invalid enabled device and changes
            // nothing. With it true, each invalid device found is set to an empty string and
            // checking goes on; the result is false if any address was cleared.
            AlarmLogSettingsCDC tmpAlarmCDC = WNVManager.Default.alarmlogSettingsCDC;
            // Stays true unless some address is blanked, so in blanking mode it records whether
            // anything failed.
            bool result = true;

            //Device settings
            // Device 1 
            if (tmpAlarmCDC.CheckMonitorNoDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.MonitorDeviceName, "WORD_RW", true, false))
            {
                // In default mode the failure is reported at once and no setting is changed.
                if (!isSetBlankDevice)
                    return false;

                // In blanking mode only this one address is cleared; the remaining checks still
                // run.
                tmpAlarmCDC.MonitorDeviceName = string.Empty;
                result = false;
            }

            // Device 2 
            if (tmpAlarmCDC.CheckMonitorAccumulatedAlarms == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.MonitorNoOfAccumulatedAlarmsDeviceName, "WORD_RW", true, true))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.MonitorNoOfAccumulatedAlarmsDeviceName = string.Empty;
                result = false;
            }

            // Device 3 
            if (tmpAlarmCDC.CheckEraseLogDataDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.EraseLogDataDeviceName, "BIT_R_RW", true, false))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.EraseLogDataDeviceName = string.Empty;
                result = false;
            }

            // Device 4 
            if (tmpAlarmCDC.CheckAlarmStatusDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.AlarmStatusDeviceName, "WORD_RW", true, true))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.AlarmStatusDeviceName = string.Empty;
                result = false;
            }

            AlarmLogChannelCDC tmpLogChannelCDC = null;
            int arrayIndex = 0;
            // Both loops also test this flag. Once any channel fails, both loops stop, so later
            // channels are neither checked nor blanked in this call, even when isSetBlankDevice is
            // true.
            bool isValid = true;

            // Device 5 - 132
            for (int i = 0; i < tmpAlarmCDC.NoOfBlocks && isValid; i++)
            {
                for (int j = 0; j < tmpAlarmCDC.MaxAlarmSubChannels && isValid; j++)
                {
                    // Channels are stored block by block in one flat array. For example, with
                    // MaxAlarmSubChannels 64, block i = 2 and sub-channel j = 3 give index 2 * 64
                    // + 3 = 131. The array must hold at least NoOfBlocks * MaxAlarmSubChannels
                    // entries.
                    arrayIndex = i * tmpAlarmCDC.MaxAlarmSubChannels + j;
                    tmpLogChannelCDC = tmpAlarmCDC.AlarmLogChannelArray[arrayIndex];

                    // Channels on an alarm screen whose status is Enable1 are skipped. Every other
                    // channel enters this block, but only the two Enable2 cases below check an
                    // address, so any other combination leaves isValid true.
                    if (tmpAlarmCDC.DeviceType != eDeviceType.AlarmScreen || tmpLogChannelCDC.EnableStatus != eEnableStatus.Enable1)
                    {
                        // The TCEManager flag is raised only around the two source-address checks
                        // and lowered right after them.
                        TCEManager.Instance.IsHideSpecialDevcie = true;

                        if (tmpLogChannelCDC.EnableStatus == eEnableStatus.Enable2 && tmpAlarmCDC.DeviceType == eDeviceType.AlarmScreen)
                        {
                            // Alarm screen channels are checked with BIT_R_RW, while data
                            // collection channels below use WORD_R_RW.
                            isValid = (!IsInvalidDeviceAddress(tmpLogChannelCDC.SourceDeviceName, "BIT_R_RW", true, false));
                        }
                        else if (tmpLogChannelCDC.EnableStatus == eEnableStatus.Enable2 && tmpAlarmCDC.DeviceType == eDeviceType.DataCollect)
                        {
                            isValid = (!IsInvalidDeviceAddress(tmpLogChannelCDC.SourceDeviceName, "WORD_R_RW", true, false));
                        }

                        TCEManager.Instance.IsHideSpecialDevcie = false;

                        if (!isValid)
                        {
                            if (!isSetBlankDevice)
                                return false;

                            // Only the failing channel's source is cleared. Because isValid stays
                            // false, both loops end after this channel.
                            tmpLogChannelCDC.SourceDeviceName = string.Empty;
                            result = false;
                        }
                    }
                }
            }

            // Device 133 
            if (tmpAlarmCDC.CheckBatch == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.CFOutputDeviceAddresDeviceName, "BIT_R_RW", true, false))
            {
                // The remaining batch, real-time and print addresses are checked even after a
                // channel failed, because in blanking mode only the channel loops stop early.
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.CFOutputDeviceAddresDeviceName = string.Empty;
                result = false;
            }

            // Device 134 
            if (tmpAlarmCDC.AddDevicetoFileNameBatch == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.CFFileNameDeviceBatchDeviceName, "WORD_R_RW", true, false))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.CFFileNameDeviceBatchDeviceName = string.Empty;
                result = false;
            }

            // Device 135
            if (tmpAlarmCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.SpecifyFileNamebyValueOfDeviceBatch, "WORD_R_RW", true, true))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.SpecifyFileNamebyValueOfDeviceBatch = string.Empty;
                result = false;
            }

            // Device 136
            if (tmpAlarmCDC.AddDevicetoFileNameRealTime == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.CFFileNameDeviceRealTimeDeviceName, "WORD_R_RW", true, false))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.CFFileNameDeviceRealTimeDeviceName = string.Empty;
                result = false;
            }

            // Device 137
            if (tmpAlarmCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.SpecifyFileNamebyValueOfDeviceRealTime, "WORD_R_RW", true, true))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.SpecifyFileNamebyValueOfDeviceRealTime = string.Empty;
                result = false;
            }

            // Device 138
            if (tmpAlarmCDC.CheckRealTimeOutput == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.RealTimeOutputDevice, "BIT_R_RW", true, true))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.RealTimeOutputDevice = string.Empty;
                result = false;
            }

            // Device 139 
            if (tmpAlarmCDC.PrintCheckBatch == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpAlarmCDC.PrintBatchDeviceName, "BIT_R_RW", true, false))
            {
                if (!isSetBlankDevice)
                    return false;

                tmpAlarmCDC.PrintBatchDeviceName = string.Empty;
                result = false;
            }

            // In default mode this is reached only when every checked device passed. In blanking
            // mode, false means at least one address was cleared.
            return result;
        }

        /// <summary>
        /// Validate Device field of Text Mananger Dialog
        /// </summary>
        private bool ValidateTextManagerDevice()
        {
            // The group-switch device is checked only when there is more than one text group; with
            // zero or one group the method returns true without reading the address.
            if (WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups > 1 && IsInvalidDeviceAddress(WNVManager.Default.MessageBrowserCDC.SwitchTextGroup, "WORD_R_RW", true, false))
                return false;
            return true;
        }


        /// <summary>
        /// Returns the zero-based position in emailAddressList of the first Observer entry that
        /// lists a member number held by no non-Observer entry, or -1 when every Observer's members
        /// are found. For example, if entries 0 and 1 are normal with numbers 5 and 6, and entry 2
        /// is an Observer listing 5 and 9, the result is 2. An empty list, or Observers with no
        /// members, gives -1.
        /// </summary>
        public int ValidateEmailAddressNo(List<EMailAddressCDC> emailAddressList)
        {
            bool observerMemberValid = true;
            int index = 0;

            foreach (EMailAddressCDC observer in emailAddressList)
            {

                if (observer.EmailType == EmailType.Observer)
                {
                    foreach (int subEmailAddressNo in observer.EmailGroupCDC.MemAddressNo)
                    {
                        // A member number that matches only another Observer entry does not count
                        // as found. Each lookup scans the whole list.
                        if (emailAddressList.FirstOrDefault(lst => (lst.EmailAddressNo == subEmailAddressNo && lst.EmailType != EmailType.Observer)) == null)
                        {
                            observerMemberValid = false;
                            break;
                        }
                    }
                }

                // index is incremented only after an entry passes, so on failure it still points
                // at the failing Observer.
                if (!observerMemberValid)
                    break;
                index++;
            }

            if (!observerMemberValid)
                return index;

            return -1;
        }

        /// <summary>
        /// Only Normal entries are checked; all other types are skipped. The first entry whose top
        /// address is invalid, or whose address TCEManager reports out of range when incremented by
        /// 29, makes the method return false. An empty book returns true.
        /// </summary>
        private bool ValidateEmailAddressDevice()
        {
            bool deviceValid = true;
            string errorMessage = string.Empty;
            bool isOutRange = false;
            foreach (var email in WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList)
            {

                if (email.EmailType != EmailType.Normal)
                    continue;

                if (IsInvalidDeviceAddress(email.TopDeviceAddress, "WORD_R_RW", true, false))
                {
                    deviceValid = false;
                    break;
                }

                // The range test runs only for addresses that this helper flags after the address
                // check has passed.
                if (NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(email.TopDeviceAddress))
                {
                    TCEManager.Instance.IncrementDeviceAddress(email.TopDeviceAddress, 29, ref isOutRange, 0, false);
                    if (isOutRange)
                    {
                        deviceValid = false;
                        break;
                    }
                }

            }
            return deviceValid;
        }

        /// <summary>
        /// Walks every FTP server entry and stops at the first failure. The top device uses
        /// WORD_R_RW with a range count of 66 and the range test on. The copy-to device uses
        /// BIT_R_RW with no range test. An empty server list returns true.
        /// </summary>
        private bool ValidateFTPServerDevice()
        {


            bool deviceValid = true;
            string errorMessage = string.Empty;


            foreach (var ftp in WNVManager.Default.projectCDC.FTPServerManagerCDC.FTPServerList)
            {
                if (ftp.IsSettingFor)
                {
                    deviceValid = CheckDeviceValid(ftp.TopDeviceAddress, "WORD_R_RW", 66, true, true, true);
                    if (!deviceValid)
                    {
                        break;
                    }
                }

                if (ftp.IsCopyTo)
                {
                    deviceValid = CheckDeviceValid(ftp.CopyToDeviceAddress, "BIT_R_RW", 0, false, true, false);

                    if (!deviceValid)
                    {
                        break;
                    }
                }
            }


            return deviceValid;


        }

        /// <summary>
        /// Only entries with IsDataSetting are examined. For each one, the internal source and
        /// destination devices, the error-store device, the finish-alarm device and the trigger
        /// condition are checked in that order. The first failure ends the loop with false.
        /// </summary>
        private bool ValidateFTPFileTransferDevice()
        {
            bool deviceValid = true;


            // Collects devices from all data-setting entries through GetDeviceList, which receives
            // this list and returns the list to keep using.
            List<DEVICE_STRUCT> deviceList = new List<DEVICE_STRUCT>();


            foreach (var ftpFile in WNVManager.Default.projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList)
            {
                if (ftpFile.IsDataSetting)
                {
                    if (ftpFile.SourceLocationOption == FTPLocationOption.InternalDevice)
                    {
                        deviceValid = CheckDeviceValid(ftpFile.SourceDevice, "WORD_R_RW", 0x7B, true, true, false);
                        if (!deviceValid)
                        {
                            break;
                        }
                    }

                    if (ftpFile.DestinationLocationOption == FTPLocationOption.InternalDevice)
                    {
                        deviceValid = CheckDeviceValid(ftpFile.DestinationDevice, "WORD_R_RW", 0x7B, true, true, false);
                        if (!deviceValid)
                        {
                            break;
                        }
                    }

                    if (ftpFile.IsStroeErrorInfo)
                    {
                        deviceValid = CheckDeviceValid(ftpFile.StoreErrorDevice, "WORD_RW", 0, false, true, false);
                        if (!deviceValid)
                        {
                            break;
                        }
                    }

                    if (ftpFile.IsTransferFinishAlarm)
                    {
                        deviceValid = CheckDeviceValid(ftpFile.FinishAlarmDevice, "BIT_RW", 0, false, true, false);
                        if (!deviceValid)
                        {
                            break;
                        }
                    }

                    // The trigger setting is looked up by the condition's ID first; both the
                    // condition and the looked-up setting then go to IsInValidTriggerCondition.
                    var tmptrigger = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(ftpFile.FTPTriggerConditionCDC.DeviceORTriggerCondtnID);
                    // Device 187
                    deviceValid = !IsInValidTriggerCondition(ftpFile.FTPTriggerConditionCDC, tmptrigger, false, false);
                    if (!deviceValid)
                    {
                        break;
                    }

                    // Devices are collected only after all of this entry's checks pass, so a
                    // failing entry adds nothing to the list.
                    deviceList = WNVScreenEntityManager.Default.GetDeviceList(ftpFile, deviceList);
                }

            }
            if (deviceValid)
            {
                // The limit applies to all entries together. For example, 100 devices from one
                // entry and 141 from another give 241 and fail, even though each entry passed on
                // its own. The count is skipped when an individual check has already failed.
                deviceValid = deviceList.Count <= 240;
            }


            return deviceValid;
        }

        /// <summary>
        /// 对装置做合法性的验证
        /// </summary>
        private bool CheckDeviceValid(string device, string filter, int deviceRangeCount = 0, bool isNeedToCheckOutOfRange = false, bool isCDCStoreDevice = true, bool isInternalOnly = false)
        {
            // Combines the address check with an optional range check. isCDCStoreDevice and
            // isInternalOnly are passed unchanged as the last two arguments of
            // IsInvalidDeviceAddress. Only when that passes and isNeedToCheckOutOfRange is true
            // does TCEManager increment the address by deviceRangeCount. With the default
            // arguments, the result is just the negated IsInvalidDeviceAddress result.
            bool deviceValid = true;
            string errorMessage = string.Empty;
            bool isOutRange = false;

            deviceValid = !IsInvalidDeviceAddress(device, filter, isCDCStoreDevice, isInternalOnly);

            if (deviceValid && isNeedToCheckOutOfRange)
            {
                // Even with the range check requested, an address this helper does not flag is
                // accepted without being incremented.
                if (NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(device))
                {
                    TCEManager.Instance.IncrementDeviceAddress(device, deviceRangeCount, ref isOutRange, 0, false);
                    deviceValid = !isOutRange;
                }
            }
            return deviceValid;
        }


        /// <summary>
        /// Returns false and queues one dialog message at the first Ethernet interface whose
        /// default showing page cannot be used. Non-Ethernet interfaces are ignored, and both kinds
        /// of failure add the same message.
        /// </summary>
        private bool ValidateDefaultShowingPageSetting()
        {

            bool isValid = true;

            ProjectSettingCDC tmpCDC = WNVManager.Default.projectSettingCDC;

            // The page path is built by plain string concatenation, so this folder string must
            // already end with a separator for File.Exists to look inside the folder.
            string webpageFolder = WNVManager.Default.GetWebPageSettingFolderPath();

            

            for (int i = 0; i < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetInterfaceCDC)
                {

                    var caster = (EthernetInterfaceCDC)tmpCDC.CommunicationInterface.InterfaceBaseCDC[i];

                    // An empty name passes this test, and the three built-in page names pass
                    // without any file on disk. Any other name must exist as a file in the web
                    // page folder.
                    if ((!string.IsNullOrEmpty(caster.DefaultShowingPageName)) && caster.DefaultShowingPageName != "top.html" && caster.DefaultShowingPageName != "remote_monitor.html" && caster.DefaultShowingPageName != "remote_control.html" && !File.Exists(webpageFolder + caster.DefaultShowingPageName))
                    {

                        this.AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_WEB_SERVER_DEFAULT_SHOW_PAGE_NOT_EXIST_FRO_DOWNLOAD_50"), ProjectDialog.None);

                        isValid = false;

                        break;
                    }

                    // An empty name is still rejected when the custom web server function is
                    // checked.
                    if (caster.CustomWebServerFunctionCommunication == eCheckState.E_CHECKED && string.IsNullOrEmpty(caster.DefaultShowingPageName))
                    {
                        this.AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_WEB_SERVER_DEFAULT_SHOW_PAGE_NOT_EXIST_FRO_DOWNLOAD_50"), ProjectDialog.None);

                        isValid = false;

                        break;
                    }

                }


            }

            return isValid;
        }


        /// <summary>
        /// Checks project-wide device settings in a fixed order and returns false at the first
        /// invalid enabled address. The order is: general options, communication interfaces, driver
        /// monitoring, host interface, user communication, FTP server, sub-host communication,
        /// erase trigger and the e-mail server function. The error message and control name from
        /// the e-mail check are discarded here.
        /// </summary>
        private bool ValidateProjectSettingsDevices()
        {

            var errorMessage = string.Empty;
            var controllerName = string.Empty;

            ProjectSettingCDC tmpCDC = WNVManager.Default.projectSettingCDC;

            // Each branch returns, so this else-if chain acts like separate ifs: all four checks
            // run in turn until one fails.
            if (tmpCDC.TouchSoundControlByDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.touchSoundControlDeviceName, "WORD_R_RW", true, false))
            {
                return false;
            }
            else if (tmpCDC.WriteValueFixPeriod == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.WatchDevice, "WORD_RW", true, false))
            {
                return false;
            }
            else if (tmpCDC.UseSystemArea == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.SystemAreaDevice, "WORD_RW", true, false))
            {
                return false;
            }
            else if (tmpCDC.DisableDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.DisableDeviceName, "BIT_R_RW", true, false))
            {
                return false;
            }

            //communication interface
            bool userCommunicationRunning = false;
            // userCommunicationRunning is gathered across all interfaces and used after the loop.
            // User communication settings are therefore checked once, however many interfaces
            // select RC or a user communication protocol.
            for (int i = 0; i < tmpCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {

                if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.RC ||
                    tmpCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_1 ||
                    tmpCDC.CommunicationInterface.InterfaceBaseCDC[i].SelectableProtocol == eSelectableProtocol.E_PROTOCOL_USER_COMMUNICATION_2
                    )
                {
                    userCommunicationRunning = true;
                }

                // The type tests run in order and only the first match is handled. An interface
                // that matches one of the numbered protocol types never reaches the plain
                // EthernetInterfaceCDC branch.
                if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol1InterfaceCDC)
                {
                    if (((EthernetProtocol1InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol1 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol1InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol1, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol2InterfaceCDC)
                {
                    if (((EthernetProtocol2InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol2 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol2InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol2, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol3InterfaceCDC)
                {
                    if (((EthernetProtocol3InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol3 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol3InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol3, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol4InterfaceCDC)
                {
                    if (((EthernetProtocol4InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol4 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol4InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol4, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol5InterfaceCDC)
                {
                    if (((EthernetProtocol5InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol5 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol5InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol5, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol6InterfaceCDC)
                {
                    if (((EthernetProtocol6InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol6 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol6InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol6, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetProtocol7InterfaceCDC)
                {
                    if (((EthernetProtocol7InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceCheckProtocol7 == eCheckState.E_CHECKED && IsInvalidDeviceAddress(((EthernetProtocol7InterfaceCDC)(tmpCDC.CommunicationInterface.InterfaceBaseCDC[i])).ChangeIPAddressAndPortNoDeviceProtocol7, "WORD_RW", true, true))
                    {
                        return false;
                    }
                }
                else if (tmpCDC.CommunicationInterface.InterfaceBaseCDC[i] is EthernetInterfaceCDC)
                {

                    var caster = (EthernetInterfaceCDC)tmpCDC.CommunicationInterface.InterfaceBaseCDC[i];

                    // The device address is checked only when all of these hold: the web server
                    // function is not forbidden, the interface is not disabled, remote control and
                    // monitor or remote monitor only is on, GoBackToHomepage is set, and
                    // DeviceAddress is true.
                    if (caster.ForbidWebServerFunctionCommunication == eCheckState.E_UNCHECKED && !caster.Disable)
                    {

                        if ((caster.RemoteControlAndMonitor || caster.RemoteMonitorOnly) && caster.GoBackToHomepage)
                        {

                            if (caster.DeviceAddress && IsInvalidDeviceAddress(caster.DeviceAddressName, "WORD_R_RW", true, true))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            //Driver Monitoring Setting
            for (int i = 0; i < tmpCDC.LstCommunicationDriver.Count; i++)
            {
                int numberOfMaxConnection = tmpCDC.LstCommunicationDriver[i].NumberOfMaxConnections;
                // The status device is checked with the internal-only argument and a range count
                // that grows by four per connection. For example, 2 maximum connections give 10 +
                // 2 * 4 - 1 = 17. As above, each failing branch returns, so all three checks run
                // for each driver until one fails.
                if (tmpCDC.LstCommunicationDriver[i].MonitorConnectStatusCheck == eCheckState.E_CHECKED && !CheckDeviceValid(tmpCDC.LstCommunicationDriver[i].MonitorConnectStatusDevice, "WORD_RW", 10 + numberOfMaxConnection * 4 - 1, true, false, true))
                {
                    return false;
                }
                else if (tmpCDC.LstCommunicationDriver[i].ContinueCommunicationCheck == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.LstCommunicationDriver[i].MonitorAllDevice, "WORD_RW", true, true))
                {
                    return false;
                }
                else if (tmpCDC.LstCommunicationDriver[i].MonitorEachStationCheck == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.LstCommunicationDriver[i].TopDevice, "WORD_RW", true, true))
                {
                    return false;
                }
            }

            //Host interface settings
            if (tmpCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceCheck == eCheckState.E_CHECKED && !CheckDeviceValid(tmpCDC.objHostIFNetworkCDC.SpecifySlaveNobyDeviceAddress, "WORD_R_RW", 31, true, false, true))
            {
                return false;
            }
            //User communication
            if (userCommunicationRunning && IsInValidUserCommunication(tmpCDC))
            {
                return false;
            }
            else if (tmpCDC.FTPServerCDC.EnableFunction == eCheckState.E_CHECKED)
            {
                // The FTP server address is checked only when the function is enabled and Value is
                // false. This branch is reached whenever the user communication check did not
                // return.
                if (!tmpCDC.FTPServerCDC.Value && IsInvalidDeviceAddress(tmpCDC.FTPServerCDC.DeviceAddressName, "WORD_R_RW", true, true))
                {
                    return false;
                }
            }

            // The helper reads interfaces 0, 1 and 2 directly, so the interface list must hold at
            // least three entries here.
            if (IsInvalidSubHostCommunicaiton(tmpCDC))
            {
                return false;
            }
            else if (tmpCDC.UseEraseFunction == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tmpCDC.EraseTriggerDeviceCFCard, "BIT_R_RW", true, false))
            {
                return false;
            }
            else if (!IsValidAddressForEmailServerFunction(tmpCDC.EmailServerFunctionCDC, out errorMessage, out controllerName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the e-mail server function's two optional addresses. controllerName reports which
        /// one failed and errorMessage gives the matching resource string. The top device must be
        /// non-empty, pass WORD_R_RW validation, and get at least 108 addresses back from
        /// TCEManager's range query. The copy device must be non-empty and pass BIT_R_RW
        /// validation.
        /// </summary>
        public bool IsValidAddressForEmailServerFunction(EmailServerFunctionCDC emailServerFunctionCDC, out string errorMessage, out string controllerName)
        {

            var value = true;
            // ValidateDeviceAddress fills this document, and the range query then reuses it, so
            // the range check relies on validation having run first.
            Data.Core.Document tmpdocument = null;
            errorMessage = string.Empty;
            controllerName = string.Empty;

            if (emailServerFunctionCDC.IsSettingByValueOfDeviceAddress == eCheckState.E_CHECKED)
            {

                controllerName = "TOP_DEVICE_ADDRESS";

                // Empty is tested first so that an empty address gets its own message rather than
                // the invalid-device one.
                if (string.IsNullOrEmpty(emailServerFunctionCDC.TopDeviceAddress))
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTY_DEVICE_ERROR_50");
                    value = false;
                }
                else if (!NV3HelperFunctions.ValidateDeviceAddress(emailServerFunctionCDC.TopDeviceAddress, "WORD_R_RW", out tmpdocument, true, true))
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALID_DEVICE_ERROR_50");
                    value = false;
                }
                else if (TCEManager.Instance.GetAddressRange(tmpdocument, emailServerFunctionCDC.TopDeviceAddress, 108, null, false, false).Count < 108)
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ERROR_MSG22_50");
                    value = false;
                }


            }



            // This check runs only if the first one passed. controllerName is set before testing,
            // so on a true result it may still hold TOP_DEVICE_ADDRESS or
            // COPY_AS_THE_DEFAULT_VALUE; it has meaning only when the result is false.
            if (value && emailServerFunctionCDC.IsCopyAsTheDefaultValue == eCheckState.E_CHECKED)
            {

                controllerName = "COPY_AS_THE_DEFAULT_VALUE";

                if (string.IsNullOrEmpty(emailServerFunctionCDC.CopyAsTheDefaultValue))
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_EMPTY_DEVICE_ERROR_50");
                    value = false;
                }
                else if (!NV3HelperFunctions.ValidateDeviceAddress(emailServerFunctionCDC.CopyAsTheDefaultValue, "BIT_R_RW", out tmpdocument, true, false))
                {
                    errorMessage = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_INVALID_DEVICE_ERROR_50");
                    value = false;
                }
            }



            return value;
        }

        /// <summary>
        /// Reads interfaces 0 to 2 without a count check. When any of them uses MCProtocol_SubHost,
        /// the all-stations monitor device is always checked, and the each-station device only when
        /// its check state is on. True means an address is invalid.
        /// </summary>
        private bool IsInvalidSubHostCommunicaiton(ProjectSettingCDC projectSettingCDC)
        {
            bool isInValidDevice = false;

            if (projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[0].SelectableProtocol.Equals(eSelectableProtocol.MCProtocol_SubHost)
                || projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[1].SelectableProtocol.Equals(eSelectableProtocol.MCProtocol_SubHost)
                || projectSettingCDC.CommunicationInterface.InterfaceBaseCDC[2].SelectableProtocol.Equals(eSelectableProtocol.MCProtocol_SubHost))
            {
                if (IsInvalidDeviceAddress(projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfAllStationNo, "WORD_RW", true, true))
                {
                    isInValidDevice = true;
                }
                else if (projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED && IsInvalidDeviceAddress(projectSettingCDC.ExtendHostCommunicationCDC.MonitorOfEachStationNo, "WORD_RW", true, true))
                {
                    isInValidDevice = true;
                }
            }
            return isInValidDevice;
        }

        /// <summary>
        /// Returns true at the first invalid command or data setting across all protocols, and
        /// false when none is found. Protocols whose name equals the localized WNV_NA_50 string are
        /// skipped.
        /// </summary>
        private bool IsInValidUserCommunication(ProjectSettingCDC projectsettingCDC)
        {
            bool isExistInvalidDevice = false;

            string wordFilter = string.Empty;

            for (int i = 0; i < projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC.Count; i++)
            {

                if (projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].ProtocolName != XMLResourceManager.Default.GetMLString("WNV_NA_50"))
                {

                    #region Loop into Command

                    for (int j = 0; j < projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].NormalCommandList.Count; j++)
                    {
                        CommandSettingCDC tmpNormalCommandSettingCDC = projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].NormalCommandList[j];

                        // Write commands use the WORD_RW filter and every other command type uses
                        // WORD_R_RW. The filter applies only to this command's data settings.
                        wordFilter = tmpNormalCommandSettingCDC.CommandType == eCommandType.Write ? "WORD_RW" : "WORD_R_RW";

                        if (this.IsInvalidCommandSetting(tmpNormalCommandSettingCDC))
                            return true;

                        // The count is read once when the loop starts, so the data-setting list
                        // must not change while the loop runs.
                        for (int loopDataSetting = tmpNormalCommandSettingCDC.arrDataSettingCDC.Count, DataSettingIndex = 0; DataSettingIndex < loopDataSetting; DataSettingIndex++)
                        {
                            DataSettingBaseCDC tmpDataSettingCDC = tmpNormalCommandSettingCDC.arrDataSettingCDC[DataSettingIndex];
                            if (this.IsInvalidDataSetting(tmpDataSettingCDC, wordFilter))
                                return true;
                        }
                    }

                    #endregion

                    #region Inching
                    // Inching commands are visited only when IsProtocolInchingUsed accepts the
                    // protocol's InchingUse value. Their data settings always use WORD_R_RW,
                    // whatever the command type.
                    if (WNVManager.Default.IsProtocolInchingUsed(projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].InchingUse, false))
                    {
                        for (int j = 0; j < projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].InchingCommandList.Count; j++)
                        {
                            CommandSettingCDC tmpInchingCommandSettingCDC = projectsettingCDC.UserCommunicationCDC.ArrProtocolCDC[i].InchingCommandList[j];

                            wordFilter = "WORD_R_RW";
                            if (this.IsInvalidCommandSetting(tmpInchingCommandSettingCDC))
                                return true;

                            for (int loopDataSetting = tmpInchingCommandSettingCDC.arrDataSettingCDC.Count, DataSettingIndex = 0; DataSettingIndex < loopDataSetting; DataSettingIndex++)
                            {
                                DataSettingBaseCDC tmpDataSettingCDC = tmpInchingCommandSettingCDC.arrDataSettingCDC[DataSettingIndex];
                                if (this.IsInvalidDataSetting(tmpDataSettingCDC, wordFilter))
                                    return true;
                            }
                        }
                    }

                    #endregion

                }
            }

            return isExistInvalidDevice;
        }

        /// <summary>
        /// Check the validity of command setting
        /// </summary>
        private bool IsInvalidCommandSetting(CommandSettingCDC tmpCommandSettingCDC)
        {
            // Checks the status device with WORD_RW, then the completed device with BIT_RW, then
            // the trigger condition, and returns true at the first one that fails. The trigger
            // setting is looked up by ID before any of these checks.
            bool isInValidDevice = false;

            //Operation Status Notification Output Device
            string statusDeviceName = tmpCommandSettingCDC.strStatusDeviceName;

            //Temporary Output Device
            string tempcDeviceName = tmpCommandSettingCDC.strCompletedDeviceName;


            //Trigger-condition setting
            TriggerConditionSettingCDC tempTriggerConditionCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(tmpCommandSettingCDC.objTriggerConditionCDC.DeviceORTriggerCondtnID);

            TriggerConditionCDC tmpTriggerConditionManager = tmpCommandSettingCDC.objTriggerConditionCDC;

            if (IsInvalidDeviceAddress(statusDeviceName, "WORD_RW", true, true))
            {
                isInValidDevice = true;
            }
            else if (IsInvalidDeviceAddress(tempcDeviceName, "BIT_RW", true, true))
            {
                isInValidDevice = true;
            }
            else if (IsInValidTriggerCondition(tmpTriggerConditionManager, tempTriggerConditionCDC, false, true))
            {
                isInValidDevice = true;
            }

            return isInValidDevice;
        }
    }
}
