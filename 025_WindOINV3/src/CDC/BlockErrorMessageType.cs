namespace WindOINV3.CDC
{
    /// <summary>
    /// The values follow declaration order: OutsideNumber is 0.
    /// </summary>
    public enum BlockErrorMessageType
    {
        // Unit addresses outside range. 
        // 単位アドレスが範囲外です。
        OutsideNumber,

        // Invalid character specifications. 
        // 文字指定が不正です。
        InvalidCharacter,

        // Invalid block string specification
        // 不正なブロック文字列指定です
        InvalidBlockStr,
        BLOCK_NO_NOT_FOUND,
        EMPTY_STRING,
        NonBlockNumber,
        NonConsecutiveBlockNo,
        SPECIAL_CHAR
    }
}
