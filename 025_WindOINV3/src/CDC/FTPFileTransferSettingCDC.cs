/*
 * Models one FTP file transfer setting: where files come from and go to, which FTP server each
 * side uses, the trigger, and the device addresses for error and completion signalling. NumberID,
 * the transfer texts and the trigger properties raise PropertyChanged so listeners can refresh,
 * while the other properties store values without notifying. The copy constructor copies every
 * field and builds a new trigger condition. GetCrossReferenceInformation gathers the device
 * addresses in use, and ValidateDeviceAddress passes the same four device fields to the helper,
 * together with the trigger condition ID.
 */
using GartaVan.NV4Device;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace WindOINV3.CDC
{
    [Serializable]
    public class FTPFileTransferSettingCDC : BaseCDC, INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Slot number within the parent table; the parent's default list assigns 1 to 16, while a
        /// setting built on its own starts at 0.
        /// </summary>
        int numberID;

        string ftpTransferSource = string.Empty;

        string ftpTransferDestination = string.Empty;

        eTriggerType ftpTriggerType = eTriggerType.E_EMPTY;

        string ftpTriggerTypeDisplay = string.Empty;

        string ftpTriggerCondition = string.Empty;

        FTPExternalMemoryType sourceExternalMemoryType;

        FTPExternalMemoryType destinationExternalMemoryType;

        /// <summary>
        /// The parent's server list reads this only when SourceExternalMemoryType is FTPServer; it
        /// defaults to server 1.
        /// </summary>
        int sourceFTPID = 1;

        int destinationFTPID = 1;

        FTPLocationOption sourceLocationOption;

        FTPLocationOption destinationLocationOption;

        string sourceLocation = string.Empty;

        string destinationLocation = string.Empty;

        string sourceDevice = string.Empty;

        string destinationDevice = string.Empty;

        FTPTransferMovement transferMovement;

        FTPOverwriteOption overwriteOption;

        bool isStroeErrorInfo;

        string storeErrorDevice = string.Empty;

        bool isTransferFinishAlarm;

        string finishAlarmDevice = string.Empty;

        /// <summary>
        /// Each setting has its own instance: the copy constructor builds a new TriggerConditionCDC
        /// from it instead of sharing the reference.
        /// </summary>
        TriggerConditionCDC triggerConditionCDC;

        bool isDataSetting;

        public int NumberID
        {
            get { return numberID; }
            // Like the other notifying string properties, this raises PropertyChanged only when
            // the value actually differs, so assigning the same value is silent.
            set
            {
                if (value != numberID)
                {
                    numberID = value;
                    NotifyPropertyChanged("NumberID");
                }
            }
        }

        public string FtpTransferSource    //ソース
        {
            get { return ftpTransferSource; }
            set
            {
                if (value != ftpTransferSource)
                {
                    ftpTransferSource = value;
                    NotifyPropertyChanged("FtpTransferSource");
                }
            }
        }

        public string FtpTransferDestination     //デステイネーション
        {
            get { return ftpTransferDestination; }
            set
            {
                if (value != ftpTransferDestination)
                {
                    ftpTransferDestination = value;
                    NotifyPropertyChanged("FtpTransferDestination");
                }
            }
        }

        public eTriggerType FtpTriggerType
        {
            get { return ftpTriggerType; }
            // Each assignment recomputes the display text through its property, so
            // FtpTriggerTypeDisplay change fires even when the type itself is unchanged; no event
            // is raised under the name FtpTriggerType.
            set
            {
                ftpTriggerType = value;
                FtpTriggerTypeDisplay = Helper.GetTriggerTypeString(ftpTriggerType);
            }
        }

        public string FtpTriggerTypeDisplay
        {
            get { return ftpTriggerTypeDisplay; }
            // No equality check here, so every assignment notifies.
            set
            {
                ftpTriggerTypeDisplay = value;
                NotifyPropertyChanged("FtpTriggerTypeDisplay");
            }
        }

        public string FtpTriggerCondition
        {
            get { return ftpTriggerCondition; }
            set
            {
                if (value != ftpTriggerCondition)
                {
                    ftpTriggerCondition = value;
                    NotifyPropertyChanged("FtpTriggerCondition");
                }
            }
        }

        public FTPExternalMemoryType SourceExternalMemoryType
        {
            get { return sourceExternalMemoryType; }
            set { sourceExternalMemoryType = value; }
        }

        public FTPExternalMemoryType DestinationExternalMemoryType
        {
            get { return destinationExternalMemoryType; }
            set { destinationExternalMemoryType = value; }
        }

        public int SourceFTPID
        {
            get { return sourceFTPID; }
            set { sourceFTPID = value; }
        }

        public int DestinationFTPID
        {
            get { return destinationFTPID; }
            set { destinationFTPID = value; }
        }

        public FTPLocationOption SourceLocationOption
        {
            get { return sourceLocationOption; }
            set { sourceLocationOption = value; }
        }

        public FTPLocationOption DestinationLocationOption
        {
            get { return destinationLocationOption; }
            set { destinationLocationOption = value; }
        }

        public string SourceLocation
        {
            get { return sourceLocation; }
            set { sourceLocation = value; }
        }

        public string DestinationLocation
        {
            get { return destinationLocation; }
            set { destinationLocation = value; }
        }

        /// <summary>
        /// The attribute's kind string matches the one ValidateDeviceAddress passes for this field;
        /// both must change together.
        /// </summary>
        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public string SourceDevice
        {
            get { return sourceDevice; }
            set { sourceDevice = value; }
        }

        [WNVDeviceAttribute("Support Device", "WORD_R_RW")]
        public string DestinationDevice
        {
            get { return destinationDevice; }
            set { destinationDevice = value; }
        }

        public FTPTransferMovement TransferMovement
        {
            get { return transferMovement; }
            set { transferMovement = value; }
        }

        public FTPOverwriteOption OverwriteOption
        {
            get { return overwriteOption; }
            set { overwriteOption = value; }
        }

        public bool IsStroeErrorInfo
        {
            get { return isStroeErrorInfo; }
            set { isStroeErrorInfo = value; }
        }

        [WNVDeviceAttribute("Support Device", "WORD_RW")]
        public string StoreErrorDevice
        {
            get { return storeErrorDevice; }
            set { storeErrorDevice = value; }
        }

        public bool IsTransferFinishAlarm
        {
            get { return isTransferFinishAlarm; }
            set { isTransferFinishAlarm = value; }
        }

        [WNVDeviceAttribute("Support Device", "BIT_RW")]
        public string FinishAlarmDevice
        {
            get { return finishAlarmDevice; }
            set { finishAlarmDevice = value; }
        }

        [WNVDeviceAttribute("Trigger Condition")]
        public TriggerConditionCDC FTPTriggerConditionCDC
        {
            get { return triggerConditionCDC; }
            set { triggerConditionCDC = value; }
        }

        public bool IsDataSetting
        {
            get { return isDataSetting; }
            set { isDataSetting = value; }
        }

        private void NotifyPropertyChanged(string info)
        {
            // The event is null while nothing is subscribed, so the check avoids invoking a
            // missing handler.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Sets every field explicitly, repeating the field initializers: both memory types start
        /// as USB flash device, both locations as fixed, movement as copy and overwrite as cancel.
        /// </summary>
        public FTPFileTransferSettingCDC()
        {
            this.numberID = 0;

            this.ftpTransferSource = string.Empty;
            this.ftpTransferDestination = string.Empty;

            this.ftpTriggerType = eTriggerType.E_EMPTY;
            this.ftpTriggerTypeDisplay = string.Empty;
            this.ftpTriggerCondition = string.Empty;

            this.sourceExternalMemoryType = FTPExternalMemoryType.USBFlashDevice;
            this.destinationExternalMemoryType = FTPExternalMemoryType.USBFlashDevice;

            this.sourceFTPID = 1;
            this.destinationFTPID = 1;

            this.sourceLocationOption = FTPLocationOption.Fixed;
            this.destinationLocationOption = FTPLocationOption.Fixed;

            this.sourceLocation = string.Empty;
            this.destinationLocation = string.Empty;

            this.sourceDevice = string.Empty;
            this.destinationDevice = string.Empty;

            this.transferMovement = FTPTransferMovement.Copy;
            this.overwriteOption = FTPOverwriteOption.Cancel;

            this.isStroeErrorInfo = false;
            this.storeErrorDevice = string.Empty;

            this.isTransferFinishAlarm = false;
            this.finishAlarmDevice = string.Empty;

            this.triggerConditionCDC = new TriggerConditionCDC();
            this.isDataSetting = false;
        }

        /// <summary>
        /// The default constructor runs first, so every other field keeps its default and only the
        /// two memory types are overridden.
        /// </summary>
        public FTPFileTransferSettingCDC(bool isSDMemoryCardEnable)
            : this()
        {
            InitialExternalMemoryType(isSDMemoryCardEnable);
        }

        /// <summary>
        /// Does not chain to the default constructor but assigns every field itself;
        /// PropertyChanged subscribers are not carried over, so a copy starts with no listeners.
        /// </summary>
        public FTPFileTransferSettingCDC(FTPFileTransferSettingCDC ftpFileTransferCDC)
        {
            this.numberID = ftpFileTransferCDC.numberID;

            this.ftpTransferSource = ftpFileTransferCDC.ftpTransferSource;
            this.ftpTransferDestination = ftpFileTransferCDC.ftpTransferDestination;

            this.ftpTriggerType = ftpFileTransferCDC.ftpTriggerType;
            this.ftpTriggerTypeDisplay = ftpFileTransferCDC.ftpTriggerTypeDisplay;
            this.ftpTriggerCondition = ftpFileTransferCDC.ftpTriggerCondition;

            this.sourceExternalMemoryType = ftpFileTransferCDC.sourceExternalMemoryType;
            this.destinationExternalMemoryType = ftpFileTransferCDC.destinationExternalMemoryType;

            this.sourceFTPID = ftpFileTransferCDC.sourceFTPID;
            this.destinationFTPID = ftpFileTransferCDC.destinationFTPID;

            this.sourceLocationOption = ftpFileTransferCDC.sourceLocationOption;
            this.destinationLocationOption = ftpFileTransferCDC.destinationLocationOption;

            this.sourceLocation = ftpFileTransferCDC.sourceLocation;
            this.destinationLocation = ftpFileTransferCDC.destinationLocation;

            this.sourceDevice = ftpFileTransferCDC.sourceDevice;
            this.destinationDevice = ftpFileTransferCDC.destinationDevice;

            this.transferMovement = ftpFileTransferCDC.transferMovement;
            this.overwriteOption = ftpFileTransferCDC.overwriteOption;

            this.isStroeErrorInfo = ftpFileTransferCDC.isStroeErrorInfo;
            this.storeErrorDevice = ftpFileTransferCDC.storeErrorDevice;

            this.isTransferFinishAlarm = ftpFileTransferCDC.isTransferFinishAlarm;
            this.finishAlarmDevice = ftpFileTransferCDC.finishAlarmDevice;

            // A new trigger condition is built from the source's, so editing the copy's trigger
            // leaves the original unchanged.
            this.triggerConditionCDC = new TriggerConditionCDC(ftpFileTransferCDC.triggerConditionCDC);
            this.isDataSetting = ftpFileTransferCDC.isDataSetting;
        }

        /// <summary>
        /// Collects addresses in a fixed order: source device, destination device, error device and
        /// finish-alarm device, each only when its option or flag enables it, then the trigger
        /// condition's addresses when isDataSetting is set. For example, a source set to
        /// DeviceAddress with SourceDevice D100 and only the finish alarm enabled gives [D100,
        /// FinishAlarmDevice].
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            // The helper is called before any check, so it runs even when isDataSetting is false
            // and its result goes unused.
            TriggerConditionSettingCDC cdc = Helper.RefereshTriggerConditionSettingCDC(triggerConditionCDC);
            List<string> lstAddresses = new List<string>();

            if (SourceLocationOption == FTPLocationOption.DeviceAddress) { lstAddresses.Add(SourceDevice); }
            if (DestinationLocationOption == FTPLocationOption.DeviceAddress) { lstAddresses.Add(DestinationDevice); }
            if (IsStroeErrorInfo) { lstAddresses.Add(StoreErrorDevice); }
            if (IsTransferFinishAlarm) { lstAddresses.Add(FinishAlarmDevice); }
            if (isDataSetting)
            {
                List<string> tempAddress = cdc.GetCrossReferenceInformation();
                lstAddresses.AddRange(tempAddress);
                // Only the last entry of the combined list is checked, and at most one empty entry
                // is removed; trigger addresses [M0, ""] leave M0 as the final item.
                if (string.IsNullOrEmpty(lstAddresses.LastOrDefault()))
                {
                    lstAddresses.RemoveAt(lstAddresses.Count - 1);
                }
            }

            return lstAddresses;
        }

        /// <summary>
        /// Sets source and destination together, to SD memory card when enabled and to USB flash
        /// device otherwise, and leaves every other field unchanged.
        /// </summary>
        public void InitialExternalMemoryType(bool isSDMemoryCardEnable)
        {
            if (isSDMemoryCardEnable)
            {
                sourceExternalMemoryType = FTPExternalMemoryType.SDMemoryCard;
                destinationExternalMemoryType = FTPExternalMemoryType.SDMemoryCard;
            }
            else
            {
                sourceExternalMemoryType = FTPExternalMemoryType.USBFlashDevice;
                destinationExternalMemoryType = FTPExternalMemoryType.USBFlashDevice;
            }
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Each device field is passed by ref with the same kind string as its attribute, so
            // the helper can rewrite the stored address in place; all four calls pass false for
            // the last argument.
            Helper.CheckAndRemoveDeviceAddress(ref sourceDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref destinationDevice, "WORD_R_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref storeErrorDevice, "WORD_RW", validateInfo, false);
            Helper.CheckAndRemoveDeviceAddress(ref finishAlarmDevice, "BIT_RW", validateInfo, false);
            // An ID of 0 is not registered, and an ID already in the dictionary keeps the
            // condition stored first, so a later setting with the same ID adds nothing.
            if (triggerConditionCDC.DeviceORTriggerCondtnID != 0 && !validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(triggerConditionCDC.DeviceORTriggerCondtnID))
            {
                validateInfo.FoundInputTriggerConditionIdDict.Add(triggerConditionCDC.DeviceORTriggerCondtnID, triggerConditionCDC);
            }
        }

        public override object Clone()
        {
            // Goes through the copy constructor, so the result has its own trigger condition and
            // no event subscribers.
            return new FTPFileTransferSettingCDC(this);
        }
    }
}
