using System;
using System.Collections.Generic;
using System.Linq;

namespace WindOINV3.CDC
{
    /// <summary>
    /// One e-mail entry: besides what every e-mail or SNS entry holds (EmailSNSDataBaseCDC), its
    /// addresses (numbers in the address book), subject, character set, encoding and attached file.
    /// </summary>
    [Serializable]
    public class EmailSettingsDataRangeCDC : EmailSNSDataBaseCDC
    {
        private List<int> addressTo;
        private List<int> addressCC;
        private List<int> addressBCC;
        private string subject;
        private EmailCharacterSet emailCharSet;
        private EmailEncode emailEncode;
        private EmailSettingsAttachFileCDC attachFileCDC;

        public List<int> AddressTo { get { return addressTo; } set { addressTo = value; } }
        public List<int> AddressCC { get { return addressCC; } set { addressCC = value; } }
        public List<int> AddressBCC { get { return addressBCC; } set { addressBCC = value; } }
        public string Subject { get { return subject; } set { subject = value; } }
        public EmailCharacterSet EmailCharSet { get { return emailCharSet; } set { emailCharSet = value; } }
        public EmailEncode EmailEncode { get { return emailEncode; } set { emailEncode = value; } }
        public EmailSettingsAttachFileCDC AttachFileCDC { get { return attachFileCDC; } set { attachFileCDC = value; } }

        /// <summary>
        /// A new entry has no address and no subject, and attaches no file.
        /// </summary>
        public EmailSettingsDataRangeCDC(int emailNo)
            : base(emailNo)
        {
            addressTo = new List<int>();
            addressCC = new List<int>();
            addressBCC = new List<int>();
            subject = string.Empty;
            emailCharSet = EmailCharacterSet.INVALID_CHAR;
            emailEncode = EmailEncode.None;
            attachFileCDC = new EmailSettingsAttachFileCDC();
        }

        public EmailSettingsDataRangeCDC(EmailSettingsDataRangeCDC emailCDC)
            : base(emailCDC)
        {
            addressTo = new List<int>(emailCDC.addressTo);
            addressCC = new List<int>(emailCDC.addressCC);
            addressBCC = new List<int>(emailCDC.addressBCC);
            subject = emailCDC.subject;
            emailCharSet = emailCDC.emailCharSet;
            emailEncode = emailCDC.emailEncode;
            attachFileCDC = emailCDC.attachFileCDC == null ? null : (EmailSettingsAttachFileCDC)emailCDC.attachFileCDC.Clone();
        }

        /// <summary>
        /// A default entry contributes nothing. Otherwise the report device, then the trigger
        /// condition entries, then each device block's address in body order.
        /// </summary>
        public List<string> GetCrossReferenceInformation()
        {
            TriggerConditionSettingCDC triggerConditionCDC = Helper.RefereshTriggerConditionSettingCDC(objTriggerConditionCDC);

            List<string> retVal = new List<string>();
            if (!isDefault)
            {
                retVal.Add(useReportDeviceName);
                retVal.AddRange(triggerConditionCDC.GetCrossReferenceInformation());
                foreach (EmailSettingsDeviceCDC deviceData in mailBodyBlockList.OfType<EmailSettingsDeviceCDC>())
                {
                    retVal.Add(deviceData.InsertDevice);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks the report device (a bit the panel writes), records the trigger condition once
        /// per ID, and drops each mail body device block whose word device is removed.
        /// </summary>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            Helper.CheckAndRemoveDeviceAddress(ref useReportDeviceName, "BIT_RW", validateInfo, false);

            if ((objTriggerConditionCDC.DeviceORTriggerCondtnID != 0) && (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_TIMER_CONDITION) && (objTriggerConditionCDC.InputSelectedTriggerType != eTriggerType.E_INVALID_TRIGGER_TYPE))
            {
                if (!validateInfo.FoundInputTriggerConditionIdDict.ContainsKey(objTriggerConditionCDC.DeviceORTriggerCondtnID))
                {
                    validateInfo.FoundInputTriggerConditionIdDict.Add(objTriggerConditionCDC.DeviceORTriggerCondtnID, objTriggerConditionCDC);
                }
            }

            foreach (EmailSettingsDeviceCDC deviceData in mailBodyBlockList.OfType<EmailSettingsDeviceCDC>().ToList())
            {
                string refDevice = deviceData.InsertDevice;
                Helper.CheckAndRemoveDeviceAddress(ref refDevice, "WORD_R_RW", validateInfo, false);
                if (string.IsNullOrEmpty(refDevice))
                {
                    mailBodyBlockList.Remove(deviceData);
                }
                else
                {
                    deviceData.InsertDevice = refDevice;
                }
            }
        }

        public override object Clone()
        {
            return new EmailSettingsDataRangeCDC(this);
        }
    }
}
