namespace WindOINV3
{
    /// <summary>
    /// Trigger type bytes (Helper.GetTriggerTypeByte) of the triggers that take one bit device as
    /// their condition: on its rising (SET) or falling (RESET) edge, or while it is ON or OFF.
    /// </summary>
    public enum TriggerType : byte
    {
        SET = 0,
        RESET = 1,
        DIRECT_ON = 4,
        DIRECT_OFF = 5
    }
}
