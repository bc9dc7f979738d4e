namespace WindOINV3.CDC
{
    /// <summary>
    /// Language type of the key buttons.
    /// </summary>
    public enum KeyButtonLanguageType
    {
        Default = 0,
        Japanese = 1,
        European = 2,
        /// <summary>
        /// Values jump from 2 to 6. Values 6 to 8 match EncodeOfTextLst's.
        /// </summary>
        Centraleuropean = 6,       //WNV_CDC_CODETYPE_CENTRALEUROPEAN;
        Baltic = 7,                //WNV_CDC_CODETYPE_BALTIC; 
        Cyrillic = 8               //WNV_CDC_CODETYPE_CYRILLIC;
    }
}
