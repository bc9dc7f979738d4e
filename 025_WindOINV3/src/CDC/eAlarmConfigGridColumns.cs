/*
 * Grid columns numbered 0 to 5, from E_ALARM_NUMBER to E_ALARM_TITLE.
 */
namespace WindOINV3.CDC
{
    public enum eAlarmConfigGridColumns
    {
        E_ALARM_NUMBER = 0,
        E_ALARM_ENABLE,
        E_ALARM_SOURCE,
        E_ALARM_NONC,
        E_ALARM_LOCK,
        E_ALARM_TITLE
    }
}
