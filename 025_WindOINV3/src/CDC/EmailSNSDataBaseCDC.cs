/*
 * Holds the shared settings of one e-mail or SNS entry: its number, enabled state, character set,
 * data and trigger types, an optional report device, a trigger condition and a list of mail body
 * blocks. The numbered constructor builds a default entry. The copy constructor and Clone build a
 * copy in which device blocks and the trigger condition are cloned, while other body blocks are
 * shared with the source. The fields are protected so derived classes can use them.
 */
namespace WindOINV3.CDC
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using GartaVan.NV4Device;

    [Serializable()]
    public class EmailSNSDataBaseCDC : BaseCDC
    {
        protected int emailNumber;
        protected EmailFunctionState emailFunction;
        protected EmailCharacterSet emailDeviceCharSet;
        protected eDataType dataType;
        protected eTriggerType triggerType;
        /// <summary>
        /// This list holds mixed block types. Only EmailSettingsDeviceCDC entries are cloned on
        /// copy, so any other entry is shared between an entry and its copies.
        /// </summary>
        protected List<Object> mailBodyBlockList;
        protected bool ifUseReportDeviceCheck;
        protected string useReportDeviceName;
        protected TriggerConditionCDC objTriggerConditionCDC;
        protected bool isDefault;

        public int EmailNumber
        {
            get
            {
                return this.emailNumber;
            }
            set
            {
                this.emailNumber = value;
            }
        }

        public EmailFunctionState EmailFunction
        {
            get { return this.emailFunction; }
            set { this.emailFunction = value; }
        }

        public EmailCharacterSet EmailDeviceCharSet
        {
            get { return this.emailDeviceCharSet; }
            set { this.emailDeviceCharSet = value; }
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

        [WNVDevice("List Struct", "WORD_R_RW")]
        public List<Object> MailBodyBlockList
        {
            get { return this.mailBodyBlockList; }
            set { this.mailBodyBlockList = value; }
        }

        public bool IfUseReportDeviceCheck
        {
            get { return this.ifUseReportDeviceCheck; }
            set { this.ifUseReportDeviceCheck = value; }
        }

        [WNVDevice("Support Device", "BIT_RW")]
        public string UseReportDeviceName
        {
            get { return this.useReportDeviceName; }
            set { this.useReportDeviceName = value; }
        }

        [WNVDevice("Trigger Condition", "BIT_R_RW")]
        public TriggerConditionCDC ObjTriggerConditionCDC
        {
            get { return this.objTriggerConditionCDC; }
            set { this.objTriggerConditionCDC = value; }
        }

        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

        /// <summary>
        /// The trigger condition's input type starts as rising edge even though TriggerType itself
        /// starts invalid.
        /// </summary>
        public EmailSNSDataBaseCDC(int emailNo)
            : base()
        {
            this.emailNumber = emailNo;
            this.emailFunction = EmailFunctionState.Enable;
            this.emailDeviceCharSet = EmailCharacterSet.INVALID_CHAR;
            this.ifUseReportDeviceCheck = false;
            this.useReportDeviceName = string.Empty;
            this.triggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            this.dataType = eDataType.E_INVALID_DATATYPE;
            this.mailBodyBlockList = new List<Object>();
            this.objTriggerConditionCDC = new TriggerConditionCDC();
            this.objTriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE;
            this.isDefault = true;
        }

        public EmailSNSDataBaseCDC(EmailSNSDataBaseCDC emailDataCDC)
            : base(emailDataCDC)
        {
            this.emailNumber = emailDataCDC.emailNumber;
            this.emailFunction = emailDataCDC.emailFunction;
            this.emailDeviceCharSet = emailDataCDC.emailDeviceCharSet;
            this.ifUseReportDeviceCheck = emailDataCDC.ifUseReportDeviceCheck;
            this.useReportDeviceName = emailDataCDC.useReportDeviceName;
            this.triggerType = emailDataCDC.triggerType;
            this.dataType = emailDataCDC.dataType;
            this.mailBodyBlockList = new List<Object>();
            // A block of any other type is added by reference, so changing it through the copy
            // also changes it in the source.
            foreach (Object mailSetting in emailDataCDC.mailBodyBlockList)
            {
                if (mailSetting is EmailSettingsDeviceCDC)
                {
                    this.mailBodyBlockList.Add(((EmailSettingsDeviceCDC)mailSetting).Clone());
                }
                else
                {
                    this.mailBodyBlockList.Add(mailSetting);
                }
            }
            // The source's trigger condition and body list must not be null. Clone's result is
            // cast back to TriggerConditionCDC.
            this.objTriggerConditionCDC = (TriggerConditionCDC)emailDataCDC.objTriggerConditionCDC.Clone();
            this.isDefault = emailDataCDC.isDefault;
        }

        public override object Clone()
        {
            EmailSNSDataBaseCDC mailDataCDC = new EmailSNSDataBaseCDC(this);
            return mailDataCDC;
        }
    }
}
