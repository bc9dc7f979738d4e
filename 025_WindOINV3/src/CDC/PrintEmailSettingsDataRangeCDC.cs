/*
 * Holds one e-mail setting: a number, a function state, a trigger type and condition, To, CC and
 * BCC recipient lists with text forms, a subject, a body, attachment options and four label
 * strings. The recipient lists and the body block list carry [XmlIgnore], so XmlSerializer writes
 * only their display strings and MailBody. A copy rebuilt from XML has those four lists left null
 * by the constructor. Every property is a bare accessor, so nothing keeps a list and its display
 * string in step.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class PrintEmailSettingsDataRangeCDC
    {
        private int emailNumber;

        public int EmailNumber
        {
            get { return emailNumber; }
            set { emailNumber = value; }
        }

        /// <summary>
        /// Defaults to EmailFunctionState.Disable.
        /// </summary>
        private EmailFunctionState emailFunction;

        public EmailFunctionState EmailFunction
        {
            get { return emailFunction; }
            set { emailFunction = value; }
        }

        /// <summary>
        /// Starts true, unlike the other flags in these classes, which start false, checked or at
        /// an invalid marker.
        /// </summary>
        private bool isDefault;

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// Raw trigger type, starting at E_INVALID_TRIGGER_TYPE. TriggerTypeDisplay holds separate
        /// text and is not derived from it.
        /// </summary>
        private eTriggerType triggerType;

        public eTriggerType TriggerType
        {
            get { return triggerType; }
            set { triggerType = value; }
        }

        private string triggerTypeDisplay;

        public string TriggerTypeDisplay
        {
            get { return triggerTypeDisplay; }
            set { triggerTypeDisplay = value; }
        }

        /// <summary>
        /// 64-bit id, 0 by default. TriggerCondition is a separate string, and this class does not
        /// link the two.
        /// </summary>
        private ulong triggerCondtnID;

        public ulong TriggerCondtnID
        {
            get { return triggerCondtnID; }
            set { triggerCondtnID = value; }
        }

        private string triggerCondition;

        public string TriggerCondition
        {
            get { return triggerCondition; }
            set { triggerCondition = value; }
        }

        /// <summary>
        /// [XmlIgnore] drops this list from XML output, while AddressToDisplay is written and is
        /// not linked to it. AddressCC and AddressBCC below follow the same pattern.
        /// </summary>
        private List<int> addressTo;

        [XmlIgnore]
        public List<int> AddressTo
        {
            get { return addressTo; }
            set { addressTo = value; }
        }

        private string addressToDisplay;

        public string AddressToDisplay
        {
            get { return addressToDisplay; }
            set { addressToDisplay = value; }
        }

        private List<int> addressCC;

        [XmlIgnore]
        public List<int> AddressCC
        {
            get { return addressCC; }
            set { addressCC = value; }
        }

        private string addressCCDisplay;

        public string AddressCCDisplay
        {
            get { return addressCCDisplay; }
            set { addressCCDisplay = value; }
        }

        private List<int> addressBCC;

        [XmlIgnore]
        public List<int> AddressBCC
        {
            get { return addressBCC; }
            set { addressBCC = value; }
        }

        private string addressBCCDisplay;

        public string AddressBCCDisplay
        {
            get { return addressBCCDisplay; }
            set { addressBCCDisplay = value; }
        }

        private string subject;

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// The field has no access modifier, so C# makes it private. Its entries may be of any
        /// type. The property is marked [XmlIgnore], so the list is not written to XML, while
        /// MailBody is.
        /// </summary>
        List<object> mailBodyBlockList;

        [XmlIgnore]
        public List<object> MailBodyBlockList
        {
            get { return mailBodyBlockList; }
            set { mailBodyBlockList = value; }
        }

        private string mailBody;

        public string MailBody
        {
            get { return mailBody; }
            set { mailBody = value; }
        }

        /// <summary>
        /// A byte that is 0 by default; this class does not interpret its bits or values.
        /// </summary>
        private byte attchedFileOptions;

        public byte AttchedFileOptions
        {
            get { return attchedFileOptions; }
            set { attchedFileOptions = value; }
        }

        /// <summary>
        /// Four label strings, all empty after construction and set independently of
        /// AttchedFileOptions.
        /// </summary>
        private string screenshotLabel;

        public string ScreenshotLabel
        {
            get { return screenshotLabel; }
            set { screenshotLabel = value; }
        }

        private string alarmLogFileLabel;

        public string AlarmLogFileLabel
        {
            get { return alarmLogFileLabel; }
            set { alarmLogFileLabel = value; }
        }

        private string dataLogFileLabel;

        public string DataLogFileLabel
        {
            get { return dataLogFileLabel; }
            set { dataLogFileLabel = value; }
        }

        private string operationLogFileLabel;

        public string OperationLogFileLabel
        {
            get { return operationLogFileLabel; }
            set { operationLogFileLabel = value; }
        }

        #region Constructor

        /// <summary>
        /// Starts the three recipient lists and the body block list as null, not empty, so readers
        /// must check them for null.
        /// </summary>
        public PrintEmailSettingsDataRangeCDC()
        {
            this.emailNumber = 0;
            this.emailFunction = EmailFunctionState.Disable;
            this.isDefault = true;
            this.triggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            this.triggerTypeDisplay = string.Empty;
            this.triggerCondtnID = 0;
            this.triggerCondition = string.Empty;
            this.addressTo = null;
            this.addressToDisplay = string.Empty;
            this.addressCC = null;
            this.addressCCDisplay = string.Empty;
            this.addressBCC = null;
            this.addressBCCDisplay = string.Empty;
            this.subject = string.Empty;
            this.mailBodyBlockList = null;
            // Sets MailBody through its property; the setter only assigns, so this matches setting
            // the field.
            this.MailBody = string.Empty;
            this.attchedFileOptions = 0;
            this.screenshotLabel = string.Empty;
            this.alarmLogFileLabel = string.Empty;
            this.dataLogFileLabel = string.Empty;
            this.operationLogFileLabel = string.Empty;
        }

        #endregion
    }
}
