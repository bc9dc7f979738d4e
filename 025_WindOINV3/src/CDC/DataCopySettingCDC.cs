/*
 * Holds one data copy setting: an enable flag, a name and number, an optional status device, a
 * completion device, a trigger condition and a list of source-to-destination copy items. The
 * parameterless constructor builds a default entry. The copy constructor and Clone build a copy
 * with its own trigger condition and items. GetTotalDataCopyCount and GetCrossReferenceInformation
 * read the item list. ValidateDeviceAddress passes each device address through
 * Helper.CheckAndRemoveDeviceAddress and writes the result back. It then removes items left with
 * no addresses and records the trigger condition ID in the shared validation information.
 */
namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GartaVan.NV4Device;

    [Serializable()]
    public class DataCopySettingCDC : BaseCDC
    {
        private ushort dataCopyNo = 1;
        private string dataCopyName = string.Empty;
        private bool isEnable = true;
        private bool isUseStatusDevice;
        private string statusDevice;
        private string completeDevice;
        private eDataType dataType;
        private eTriggerType triggerType;
        private TriggerConditionCDC objTriggerConditionCDC;
        private List<DataCopyItemCDC> dataCopyItemList;
        private bool isDefault;

        public ushort DataCopyNo
        {
            get { return this.dataCopyNo; }
            set { this.dataCopyNo = value; }
        }

        public string DataCopyName
        {
            get { return this.dataCopyName; }
            set { this.dataCopyName = value; }
        }

        public bool IsEnable
        {
            get { return this.isEnable; }
            set { this.isEnable = value; }
        }

        public bool IsUseStatusDevice
        {
            get { return this.isUseStatusDevice; }
            set { this.isUseStatusDevice = value; }
        }

        /// <summary>
        /// The access type given here matches the one ValidateDeviceAddress passes for
        /// statusDevice, so change both together.
        /// </summary>
        [WNVDevice("Support Device", "WORD_RW")]
        public string StatusDevice
        {
            get { return this.statusDevice; }
            set { this.statusDevice = value; }
        }

        /// <summary>
        /// Matches the BIT_RW check in ValidateDeviceAddress, where this address is checked whether
        /// or not the status device is in use.
        /// </summary>
        [WNVDevice("Support Device", "BIT_RW")]
        public string CompleteDevice
        {
            get { return this.completeDevice; }
            set { this.completeDevice = value; }
        }

        public eDataType DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        public eTriggerType TriggerType
        {
            get { return this.triggerType; }
            set { this.triggerType = value; }
        }

        [WNVDevice("Trigger Condition", "BIT_R_RW")]
        public TriggerConditionCDC ObjTriggerConditionCDC
        {
            get { return this.objTriggerConditionCDC; }
            set { this.objTriggerConditionCDC = value; }
        }

        public List<DataCopyItemCDC> DataCopyItemList
        {
            get { return this.dataCopyItemList; }
            set { this.dataCopyItemList = value; }
        }

        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

        /// <summary>
        /// The trigger condition goes through its own copy constructor and each item through the
        /// DataCopyItemCDC copy constructor, so editing the copy's items leaves the source's list
        /// untouched. The source, its trigger condition and its item list must not be null, since
        /// each is dereferenced.
        /// </summary>
        public DataCopySettingCDC(DataCopySettingCDC DataCpySetCDC)
        {
            this.isDefault = DataCpySetCDC.IsDefault;
            this.isEnable = DataCpySetCDC.IsEnable;
            this.dataCopyNo = DataCpySetCDC.DataCopyNo;
            this.dataCopyName = DataCpySetCDC.DataCopyName;
            this.isUseStatusDevice = DataCpySetCDC.IsUseStatusDevice;
            this.statusDevice = DataCpySetCDC.StatusDevice;
            this.completeDevice = DataCpySetCDC.CompleteDevice;
            this.triggerType = DataCpySetCDC.TriggerType;
            this.dataType = DataCpySetCDC.DataType;
            this.objTriggerConditionCDC = new TriggerConditionCDC(DataCpySetCDC.ObjTriggerConditionCDC);
            this.dataCopyItemList = new List<DataCopyItemCDC>();
            DataCpySetCDC.DataCopyItemList.ForEach(delegate(DataCopyItemCDC DataCopyItem)
            {
                this.dataCopyItemList.Add(new DataCopyItemCDC(DataCopyItem));
            });
        }

        /// <summary>
        /// IsDefault starts true and both the trigger type and the data type start invalid. The int
        /// is cast to ushort unchecked, so 0 stays 0 and 65537 would become 1.
        /// </summary>
        public DataCopySettingCDC(int number = 0)
        {
            this.isDefault = true;
            this.isEnable = true;
            this.dataCopyNo = (ushort)number;
            this.dataCopyName = string.Empty;
            this.isUseStatusDevice = false;
            this.statusDevice = string.Empty;
            this.completeDevice = string.Empty;
            this.triggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            this.dataType = eDataType.E_INVALID_DATATYPE;
            this.objTriggerConditionCDC = new TriggerConditionCDC();
            this.dataCopyItemList = new List<DataCopyItemCDC>();
        }

        /// <summary>
        /// Sums DataCount over the items whose IsEmptyData returns false: for items counting 3 and
        /// 5 plus an empty one counting 4, the result is 8. An empty list gives 0, and the uint sum
        /// wraps on overflow in the default unchecked context.
        /// </summary>
        public uint GetTotalDataCopyCount()
        {
            uint totalCount = 0;
            foreach (DataCopyItemCDC item in this.dataCopyItemList)
            {
                if (item.IsEmptyData() == false)
                {
                    totalCount += item.DataCount;
                }
            }

            return totalCount;

        }

        public List<string> GetCrossReferenceInformation()
        {
            // The trigger setting is fetched before the IsDefault check, so the helper runs even
            // when the returned list stays empty.
            TriggerConditionSettingCDC objTriggerSetting = Helper.RefereshTriggerConditionSettingCDC(this.objTriggerConditionCDC);
            List<string> crossRelatedDevice = new List<string>();
            // A default entry contributes no devices. Otherwise the order is the completion
            // device, the status device when used, the trigger devices, then each item's source
            // and destination. Empty or repeated addresses are not filtered out.
            if (this.isDefault == false)
            {
                crossRelatedDevice.Add(this.completeDevice);

                if (this.isUseStatusDevice)
                {
                    crossRelatedDevice.Add(this.statusDevice);
                }
                foreach (string str in objTriggerSetting.GetCrossReferenceInformation())
                {
                    crossRelatedDevice.Add(str);
                }

                foreach (DataCopyItemCDC DataCopyItem in this.dataCopyItemList)
                {
                    crossRelatedDevice.Add(DataCopyItem.SourceDevice);
                    crossRelatedDevice.Add(DataCopyItem.DestinationDevice);
                }
            }

            return crossRelatedDevice;
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.completeDevice, "BIT_RW", validateInfo, false);

            if (this.isUseStatusDevice)
            {
                Helper.CheckAndRemoveDeviceAddress.Invoke(ref this.statusDevice, "WORD_RW", validateInfo, false);
            }

            // The ID is recorded only when it is nonzero and the input trigger type is neither
            // timer nor invalid. When several settings share an ID, the first one validated stays
            // in the dictionary, because an existing key is skipped.
            if (this.objTriggerConditionCDC.DeviceORTriggerCondtnID != 0 && this.objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION && 
                this.objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_INVALID_TRIGGER_TYPE &&
                !validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(this.objTriggerConditionCDC.DeviceORTriggerCondtnID))
            {
                validateInfo.FoundInputTriggerConditionIdDict.Add(this.objTriggerConditionCDC.DeviceORTriggerCondtnID, this.objTriggerConditionCDC);
            }

            string sourceDevice;
            string destinationDevice;
            // Locals are used because properties cannot be passed by ref to the helper.
            for(int i=0; i < this.dataCopyItemList.Count; i++)
            {
                sourceDevice = this.dataCopyItemList[i].SourceDevice;
                destinationDevice = this.dataCopyItemList[i].DestinationDevice;

                Helper.CheckAndRemoveDeviceAddress.Invoke(ref sourceDevice, "ALL", validateInfo, false);
                Helper.CheckAndRemoveDeviceAddress.Invoke(ref destinationDevice, "ALL", validateInfo, false);

                if (string.IsNullOrEmpty(sourceDevice) && string.IsNullOrEmpty(destinationDevice))
                {
                    // The post-decrement keeps i on the same slot after a removal. Removing index
                    // 1 of three items sets i to 0, and the loop increment brings it back to 1,
                    // which now holds the former third item, so no item is skipped.
                    this.dataCopyItemList.RemoveAt(i--);
                }
                else
                {
                    // The addresses as returned through ref are written back, even when only one
                    // of them is empty.
                    this.dataCopyItemList[i].SourceDevice = sourceDevice;
                    this.dataCopyItemList[i].DestinationDevice = destinationDevice;
                }
            }

        }

        /// <summary>
        /// Clone delegates to the copy constructor, so it yields the same copy.
        /// </summary>
        public override object Clone()
        {
            DataCopySettingCDC dataCopySettingCDC = new DataCopySettingCDC(this);
            return dataCopySettingCDC;
        }
    }
}
