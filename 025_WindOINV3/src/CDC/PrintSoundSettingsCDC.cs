/*
 * Bundles a sound settings section: a title, one caption string for each column of
 * PrintSoundSettingStructCDC (id, file name, save target, trigger condition, trigger device
 * address, repeat), the row list, a separate row count and a no-data text. Only captions live
 * here; the values come from the rows. All strings start empty, the list starts null and the count
 * starts 0, and nothing updates the count when the list changes.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// サウンド設定印刷用のデータクラス
    /// </summary>
    public class PrintSoundSettingsCDC
    {
        private string titleLabel;   // サウンド設定
        private string idLabel;  // Id
        private string fileNameLabel;    // ファイル名
        private string saveToLabel;  // 保存先
        private string triggerConditionLabel;// トリガー条件
        private string triggerDeviceAddressLabel;// トリガーデバイスアドレス
        private string repeatLabel;  // リピート
        /// <summary>
        /// The list reference is stored as given and not copied, so edits the caller makes to that
        /// list appear here.
        /// </summary>
        private List<PrintSoundSettingStructCDC> soundSettingsList;  // サウンド設定リスト
        /// <summary>
        /// For example, assigning a list of 4 rows leaves this at 0 until it is set to 4
        /// explicitly.
        /// </summary>
        private int soundSettingsListCount;  // サウンド設定リストカウント
        private string noDataMsg;    // 対象データなし

        /// <summary>
        /// TitleLabel
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// IDラベル
        /// </summary>
        public string IdLabel
        {
            get { return idLabel; }
            set { idLabel = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileNameLabel
        {
            get { return fileNameLabel; }
            set { fileNameLabel = value; }
        }

        /// <summary>
        /// 保存先
        /// </summary>
        public string SaveToLabel
        {
            get { return saveToLabel; }
            set { saveToLabel = value; }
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
        /// トリガーデバイスアドレス
        /// </summary>
        public string TriggerDeviceAddressLabel
        {
            get { return triggerDeviceAddressLabel; }
            set { triggerDeviceAddressLabel = value; }
        }

        /// <summary>
        /// リピート
        /// </summary>
        public string RepeatLabel
        {
            get { return repeatLabel; }
            set { repeatLabel = value; }
        }

        /// <summary>
        /// サウンド設定リスト
        /// </summary>
        public List<PrintSoundSettingStructCDC> SoundSettingsList
        {
            get { return soundSettingsList; }
            set { soundSettingsList = value; }
        }

        /// <summary>
        /// サウンド設定リストのカウント
        /// </summary>
        public int SoundSettingsListCount
        {
            get { return soundSettingsListCount; }
            set { soundSettingsListCount = value; }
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
        /// PrintSoundSettingsCDCコンストラクタ
        /// </summary>
        public PrintSoundSettingsCDC()
        {
            titleLabel = string.Empty;
            idLabel = string.Empty;
            fileNameLabel = string.Empty;
            saveToLabel = string.Empty;
            triggerConditionLabel = string.Empty;
            triggerDeviceAddressLabel = string.Empty;
            repeatLabel = string.Empty;
            // Null, not an empty list, so a reader must check for null before a foreach.
            soundSettingsList = null;
            soundSettingsListCount = 0;
            noDataMsg = string.Empty;
        }
    }
}
