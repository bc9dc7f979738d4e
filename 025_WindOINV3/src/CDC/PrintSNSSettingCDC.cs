/*
 * Holds one SNS settings section for output: a mode value, a set of heading and column label
 * strings, and a list of per-destination rows of type PrintSNSSettingsDataRangeCDC. The labels
 * fall into a plain group and a Detail-prefixed group; this class does not decide which group is
 * printed. As in the other section classes here, the row list starts null and its count is a
 * separate int that whoever fills the object must keep in step with the list.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintSNSSettingCDC
    {
        /// <summary>
        /// Starts at E_MODE_NOT_SET; the class never changes it by itself, so any other mode comes
        /// from a caller.
        /// </summary>
        private eCurrentMode snsSettingMode;
        private string titleLabel;   // 送信メール設定
        private string snsNumberLabel;   // 送信先No
        private string messageLabel; // メール No.\n  トリガタイプ\n  トリガ条件
        private string triggerTypeLabel;  // 詳細トリガタイプ
        private string triggerConditionLabel;    // 詳細トリガ条件
        /// <summary>
        /// The trailing comment shows a {0} placeholder; nothing in this class fills it in, so any
        /// formatting happens wherever the label is used.
        /// </summary>
        private string detailSNSNumberLabel; // 送信先・N{0}
        private string detailSNSContentLabel;    // メール No.  機能\n  From** \n  To** \n  Cc** \n  Bcc** \n  件名\n  アカウント\n  送信本文\n
        private string detailAccountLabel;   // アカウント
        /// <summary>
        /// Each element is one destination row; the list reference is stored as given, not copied.
        /// </summary>
        private List<PrintSNSSettingsDataRangeCDC> snsSettingsList; // SNS設定リスト
        /// <summary>
        /// Not derived from SNSSettingsList.Count; for example, two rows in the list with this
        /// still at 0 reports 0.
        /// </summary>
        private int snsSettingsListCount; // SNS設定リストのカウント
        private string noDataMsg;    // 対象データなし

        /// <summary>
        /// SNS設定モード
        /// </summary>
        public eCurrentMode SNSSettingMode
        {
            get { return snsSettingMode; }
            set { snsSettingMode = value; }
        }

        /// <summary>
        /// TitleLabel
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// SNS番号Lebel
        /// </summary>
        public string SNSNumberLabel
        {
            get { return snsNumberLabel; }
            set { snsNumberLabel = value; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public string MessageLabel
        {
            get { return messageLabel; }
            set { messageLabel = value; }
        }

        /// <summary>
        /// トリガー種類
        /// </summary>
        public string TriggerTypeLabel
        {
            get { return triggerTypeLabel; }
            set { triggerTypeLabel = value; }
        }

        /// <summary>
        /// トリガー条件
        /// </summary>
        public string TriggerConditionLabel
        {
            get { return triggerConditionLabel; }
            set { triggerConditionLabel = value; }
        }

        /// <summary>
        /// 送信先番号の詳細ラベル
        /// </summary>
        public string DetailSNSNumberLabel
        {
            get { return detailSNSNumberLabel; }
            set { detailSNSNumberLabel = value; }
        }

        /// <summary>
        /// 送信先詳細
        /// </summary>
        public string DetailSNSContentLabel
        {
            get { return detailSNSContentLabel; }
            set { detailSNSContentLabel = value; }
        }

        /// <summary>
        /// アカウント名
        /// </summary>
        public string DetailAccountLabel
        {
            get { return detailAccountLabel; }
            set { detailAccountLabel = value; }
        }

        /// <summary>
        /// SNS設定リスト
        /// </summary>
        public List<PrintSNSSettingsDataRangeCDC> SNSSettingsList
        {
            get { return snsSettingsList; }
            set { snsSettingsList = value; }
        }

        /// <summary>
        /// SNS設定リストのカウント
        /// </summary>
        public int SNSSettingsListCount
        {
            get { return snsSettingsListCount; }
            set { snsSettingsListCount = value; }
        }

        /// <summary>
        /// 対象データなし
        /// </summary>
        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }
        
        /// <summary>
        /// PrintSNSSettingCDCコンストラクタ
        /// </summary>
        public PrintSNSSettingCDC()
        {
            // All label strings start empty, so printing before they are assigned yields blank
            // captions rather than a null error.
            snsSettingMode = eCurrentMode.E_MODE_NOT_SET;
            titleLabel = string.Empty;
            snsNumberLabel = string.Empty;
            messageLabel = string.Empty;
            triggerTypeLabel = string.Empty;
            triggerConditionLabel = string.Empty;
            detailSNSNumberLabel = string.Empty;
            detailSNSContentLabel = string.Empty;
            detailAccountLabel = string.Empty;
            // Null until a caller assigns a list, so readers must check it before iterating.
            snsSettingsList = null;
            snsSettingsListCount = 0;
            noDataMsg = string.Empty;
        }
    }
}
