/*
 * Email function states; CONDITIONAL_TRIGGER_EMAIL takes the next value, 2.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// EmailFunctionState.
    /// </summary>
    public enum EmailFunctionState
    {
        Disable = 0x00,
        Enable = 0x01,
        CONDITIONAL_TRIGGER_EMAIL
    }
}
