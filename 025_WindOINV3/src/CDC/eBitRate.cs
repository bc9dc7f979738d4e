namespace WindOINV3.CDC
{
    /// <summary>
    /// The values equal the bit count, 7 and 8. No member is 0.
    /// </summary>
    public enum eBitRate
    {
        // String enums for the associated module element
        E_INVALID_BIT_RATE = -1,
        E_7_BIT = 7,
        E_8_BIT = 8,
        BRR_7_BITS,
        BRR_8_BITS,
        COMMIF_NONE_BIT_RATE,
        Eight,
        EightBit,
        Null,
        Seven,
        SevenBit,
        eBit7,
        eBit8
    }
}
