/*
 * Describes one destination row in the SNS settings: its number, function state, default flag,
 * trigger type and condition, account, message and screenshot flag, most with a string Display
 * twin. Three properties carry XmlIgnore, so XmlSerializer writes and reads only their Display
 * twins, or nothing in the case of the body block list. After a serialize and deserialize round
 * trip, AccountNo is 0, MailBodyBlockList is null and AttchedScreenShot is false, which are the
 * constructor defaults. Every other public property, Message and MessageDisplay included, is
 * serialized as usual.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WindOINV3.CDC
{
    public class PrintSNSSettingsDataRangeCDC
    {
        private int snsNumber;
        /// <summary>
        /// Starts at Disable, so a fresh row reports its function as off until a caller sets it.
        /// </summary>
        private EmailFunctionState snsFunction;
        /// <summary>
        /// Starts true, unlike the other flags here, so a row whose IsDefault is never set counts
        /// as the default.
        /// </summary>
        private bool isDefault;
        private eTriggerType triggerType;
        private string triggerTypeDisplay;
        /// <summary>
        /// Held as a ulong covering 0 to 18446744073709551615, and kept apart from the
        /// triggerCondition text, which is not derived from it.
        /// </summary>
        private ulong triggerCondtnID;
        private string triggerCondition;
        /// <summary>
        /// A ushort, so 0 to 65535; 0 is also the constructor default, so an unset row and account
        /// 0 look the same.
        /// </summary>
        private ushort accountNo;
        private string accountDisplay;
        private string message;
        /// <summary>
        /// The element type is object, so nothing here limits what a body block may be; the list
        /// starts null.
        /// </summary>
        private List<object> mailBodyBlockList;

        private string messageDisplay;
        private string attchedScreenShotDisplay;

        private bool attchedScreenShot;

        /// <summary>
        ///  sns number
        /// </summary>
        public int SNSNumber
        {
            get { return snsNumber; }
            set { snsNumber = value; }
        }

        /// <summary>
        /// SNS function
        /// </summary>
        public EmailFunctionState SNSFunction
        {
            get { return snsFunction; }
            set { snsFunction = value; }
        }

        /// <summary>
        /// 既定にする
        /// </summary>
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// トリガ種類
        /// </summary>
        public eTriggerType TriggerType
        {
            get { return triggerType; }
            set { triggerType = value; }
        }

        /// <summary>
        /// TriggerTypeDisplay property
        /// </summary>
        public string TriggerTypeDisplay
        {
            get { return triggerTypeDisplay; }
            set { triggerTypeDisplay = value; }
        }

        /// <summary>
        /// トリガー条件
        /// </summary>
        public ulong TriggerCondtnID
        {
            get { return triggerCondtnID; }
            set { triggerCondtnID = value; }
        }

        /// <summary>
        ///  trigger condition
        /// </summary>
        public string TriggerCondition
        {
            get { return triggerCondition; }
            set { triggerCondition = value; }

        }

        /// <summary>
        ///  account no
        /// </summary>
        [XmlIgnore]
        public ushort  AccountNo
        {
            // Left out of XML by the attribute above, so in serialized output only AccountDisplay
            // carries the account.
            get { return accountNo; }
            set { accountNo = value; }

        }

        /// <summary>
        /// Account Display
        /// </summary>
        public string AccountDisplay
        {
            get { return accountDisplay; }
            set { accountDisplay = value; }
        }

        /// <summary>
        /// メッセージ設定
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Mail body block list
        /// </summary>
        [XmlIgnore]
        public List<object> MailBodyBlockList
        {
            // Also left out of XML, so the body blocks exist only in memory and come back null
            // after deserialization.
            get { return mailBodyBlockList; }
            set { mailBodyBlockList = value; }
        }

        /// <summary>
        /// Message Display
        /// </summary>
        public string MessageDisplay
        {
            get { return messageDisplay; }
            set { messageDisplay = value; }
        }

        /// <summary>
        /// 画面イメージを添付する
        /// </summary>
        [XmlIgnore]
        public bool AttchedScreenShot
        {
            // Left out of XML; AttchedScreenShotDisplay is the only form of this flag that
            // serialized output keeps.
            get { return attchedScreenShot; }
            set { attchedScreenShot = value; }
        }

        /// <summary>
        /// AttchedScreenShot Display
        /// </summary>
        public string AttchedScreenShotDisplay
        {
            get { return attchedScreenShotDisplay; }
            set { attchedScreenShotDisplay = value; }
        }

        /// <summary>
        /// SNS資料設定Data Range CDC
        /// </summary>
        public PrintSNSSettingsDataRangeCDC()
        {
            snsNumber = 0;
            snsFunction = EmailFunctionState.Disable;
            isDefault = true;
            triggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            triggerTypeDisplay = string.Empty;
            triggerCondtnID = 0;
            triggerCondition = string.Empty;
            accountNo = 0;
            accountDisplay = string.Empty;
            message = string.Empty;
            mailBodyBlockList = null;
            messageDisplay = string.Empty;
            attchedScreenShot = false;
            attchedScreenShotDisplay = string.Empty;
        }
    }
}
