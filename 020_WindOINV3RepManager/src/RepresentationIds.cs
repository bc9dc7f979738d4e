namespace WindOINV3.RepManager
{
    /// <summary>
    /// Design id of the default (outline) representation of an alarm log display; the same id 4
    /// that the drawing screen uses for every complex part.
    /// </summary>
    public enum eAlarmLogSubTypeID
    {
        ALARMLOG_OUTLINE = 4
    }

    /// <summary>
    /// Design id of the default representation of a video display.
    /// </summary>
    public enum eShapeIDs
    {
        VID_DIS = 4
    }
}
