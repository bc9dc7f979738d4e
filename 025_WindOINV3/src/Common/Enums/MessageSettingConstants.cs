namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Message 設定定数
    /// </summary>
    public static class MessageSettingConstants
    {
        /// <summary>
        /// チェックボックス確認メッセージ欄
        /// </summary>
        public const string SECTION_MESSAGE_CHECKBOX = "MESSAGE_CHECKBOX";

        /// <summary>
        /// 他のアプリケーションにコピーするメッセージ表示可否を設定キー
        /// </summary>
        public const string KEY_VALUE_COPYTOANOTHERINST = "COPYTOANOTHERINST";

        /// <summary>
        /// チェックされていない
        /// </summary>
        public const string UNCHECKED = "0";

        /// <summary>
        /// チェックされている
        /// </summary>
        public const string CHECKED = "1";
    }
}
