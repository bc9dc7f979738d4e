/*
 * Trigger conditions, from Unchecked at -1 up to Trigger at 4.
 */
namespace WindOINV3.CDC
{
    public enum TriggerCondition
    {
        Unchecked = -1,
        None = 0,
        DeviceAddress = 1,
        Change,
        Condition,
        Trigger
    }
}
