namespace GartaVan.SSLTLS
{
    /// <summary>
    /// DER変換エラー種別
    /// </summary>
    public enum EnumDERConvertErrorType
    {
        /// <summary>
        /// エラーが無い
        /// </summary>
        NoError,
        /// <summary>
        /// ファイルフォーマットがエラー
        /// </summary>
        FileFormatErr,
        /// <summary>
        /// 証明書2kバイト超過
        /// </summary>
        CerSize2KOver,
        /// <summary>
        /// 秘密鍵サイズ超過
        /// </summary>
        PrivateKeySizeOver
    };
}
