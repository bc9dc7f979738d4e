/*
 * Operation log title column numbers, counted from 1; Device, Event, EventPart and ScreenNo
 * continue at 8 to 11.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// OperationLogTitleColNo
    /// </summary>
    public enum OperationLogTitleColNo
    {
        SAMPLING_TIME = 1,
        USER = 2,
        SCREEN_NUMBER = 3,
        EVENT_NAME = 4,
        PART_NAME = 5,
        DEVICE_ADDRESS = 6,
        CHANGED_TO = 7,
        Device,
        Event,
        EventPart,
        ScreenNo
    }
}
