namespace WindOINV3.CDC
{
    /// <summary>
    /// E_ALWAYS is 0 and E_SPECIFY_TIME is 1. -1 marks an invalid mode.
    /// </summary>
    public enum eAlarmTermMode
    {
        // String enums for the associated module element
        E_INVALID_ALARM_MODE = -1,
        E_ALWAYS,
        E_SPECIFY_TIME,
    }
}
