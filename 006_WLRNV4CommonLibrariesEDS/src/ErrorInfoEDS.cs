namespace WLRNV4CommonLibraries.EDS
{
    /// <summary>
    ///  EDS ファイル情報エラー格納クラス
    /// </summary>
    public class ErrorInfoEDS
    {
        /// <summary>
        /// EDS種類： EDS_Projectがイサンのデータのみ使用する
        /// </summary>
        public enum DATATYPE
        {
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_0         EDS設定なし
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_0,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_1     EDS重複取込みエラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_1,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_2      拡張EDS重複エラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_2,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_3     ファイル形式エラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_3,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_4      ファイル取込みエラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_4,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_5     ファイル存在エラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_5,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_6  　 ファイル格納データ不正
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_6,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_7  　 内蔵と重複
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_7,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_8     内蔵と重複
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_8,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_9     拡張EDS重複エラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_9,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_15     インスタンス
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_15,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_16     RPI
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_16,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_17     ORIGのサイズが 0以下
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_17,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_18    Targetサイズが0以下
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_18,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_19     EDSデータ異常エラー
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_19,
            /// <summary>
            /// ETHERNET_IP_SETTING_EDS_MESSAGE_21       導入時確認メッセージ
            /// </summary>
            ETHERNET_IP_SETTING_EDS_MESSAGE_21,
        }

        /// <summary>
        /// EDS情報エラー格納クラスコンストラクタ
        /// </summary>
        /// <param name="type">データ種別</param>
        /// <param name="dataname">名称</param>
        public ErrorInfoEDS(DATATYPE type, string dataname)
        {
            // The enum value is kept as given; the constructor applies no check that the type
            // matches the name.
            this.Data_Type = type;
            // Data_Name may be null or empty; it is stored as passed and both properties stay
            // settable after construction.
            this.Data_Name = dataname;
        }
        /// <summary>
        /// データ種別
        /// </summary>
        public DATATYPE Data_Type { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Data_Name { get; set; }
    }
}
