/*
 * Sound settings table columns, from ID at 0 through DeviceAddress at 6.
 */
namespace WindOINV3.CDC
{    /// <summary>
    /// Sound Settings Columns.
    /// </summary>
    public enum SoundSettingsColumns
    {
        ID = 0,
        FileName,
        SaveTo,
        TriggerCondition,
        TriggerDeviceAddress,
        Repeat,
        DeviceAddress
    }
}
