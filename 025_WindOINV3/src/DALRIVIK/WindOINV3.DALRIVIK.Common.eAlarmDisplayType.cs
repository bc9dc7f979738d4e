namespace WindOINV3.CDC
{
    /// <summary>
    /// E_ALARM_VALUE is 0 and E_ALARM_DEVICE is 1. -1 marks an invalid type.
    /// </summary>
    public enum eAlarmDisplayType
    {
        // String enums for the associated module element
        E_INVALID_ALARM_TYPE = -1,
        E_ALARM_VALUE,
        E_ALARM_DEVICE,
        CONSTANT_VALUE,
        DVICE_ADDRESS,
        DeviceAddress,
        ENABLE,
        direct_input,
        indirect_input
    }
}
