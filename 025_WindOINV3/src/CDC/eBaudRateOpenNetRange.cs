namespace WindOINV3.CDC
{
    /// <summary>
    /// Unlike eBaudRate, these values are positions, not speeds. E_78K is 0 and E_10M is 9.
    /// </summary>
    public enum eBaudRateOpenNetRange
    {
        // String enums for the associated module element
        E_INVALID_BAUD_RATE_OPEN_NET_RANGE = -1,
        E_78K,
        E_125K,
        E_156K,
        E_250K,
        E_500K,
        E_625K,
        E_1M,
        E_2_5M,
        E_5M,
        E_10M
    }
}
