namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// インクリメントアドレスの定数
    /// </summary>
    public static class IncrementAddressConstants
    {
        /// <summary>
        /// インクリメントアドレス用ツールチップのヘッダ
        /// </summary>
        public const string INCREMENT_ADDRESS_TOOLTIP_HEAD = "WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_TOOLTIP_HEAD";

        /// <summary>
        /// インクリメントアドレス用ツールチップの本文
        /// </summary>
        public const string INCREMENT_ADDRESS_TOOLTIP_BODY = "WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_TOOLTIP_BODY";

        /// <summary>
        /// インクリメントアドレスエラー
        /// </summary>
        public const string INCREMENT_ADDRESS_COPY_ERROR = "WNV_RIBBON_HOME_EDITING_INCREMENT_ADDRESS_COPY_ERROR";

        #region 属性

        /// <summary>
        /// デバイス属性タイプ：トリガ条件
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_TRIGGER_CONDITION = "Trigger Condition";

        /// <summary>
        /// デバイス属性タイプ：デバイス
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_SUPPORT_DEVICE = "Support Device";

        /// <summary>
        /// デバイス属性タイプ：値
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_SUPPORT_VALUE = "Support Value";

        /// <summary>
        /// スクリプトのタイプ：構造体
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_STRUCT = "Struct";

        /// <summary>
        /// スクリプトのタイプ：リスト構造体
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_LIST_STRUCT = "List Struct";

        /// <summary>
        /// スクリプトのタイプ：演算命令
        /// </summary>
        public const string ATTRIBUTE_DEVICE_TYPE_ARITHMATIC_OPERATION = "Arithmatic Operation";

        #endregion
    }
}
