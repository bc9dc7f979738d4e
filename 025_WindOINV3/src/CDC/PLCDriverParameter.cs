namespace WindOINV3.CDC
{
    public enum PLCDriverParameter
    {
        /// <summary>
        /// Parameter numbers run one above their values. For example, PARAMETER2 is 0x01.
        /// </summary>
        INVALID_PARAMETER = -1,

        // PARAMETER DO NOT USE. To retrieve port settings.
        PARAMETER1 = 0x00,

        // PARAMETER2 for PLC Driver setting first parameter.
        PARAMETER2 = 0x01,

        // PARAMETER3 for PLC Driver setting second parameter.
        PARAMETER3 = 0x02,

        // PARAMETER4 for PLC Driver setting second parameter.
        PARAMETER4 = 0x03,
        None,
        StationNo1,
        StationNo2,
        StationNo3,
        StationNo4
    }
}
