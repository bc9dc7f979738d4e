/*
 * Distinct values run from -1 to 2, and the last five members alias 0 or 1.
 */
namespace WindOINV3.CDC
{
    public enum eAlarmDisplayType
    {
        // String enums for the associated module element
        E_INVALID_ALARM_TYPE = -1,
        E_ALARM_VALUE,
        E_ALARM_DEVICE,
        ENABLE,
        /// <summary>
        /// CONSTANT_VALUE and direct_input equal E_ALARM_VALUE (0); the three members after them
        /// equal E_ALARM_DEVICE (1).
        /// </summary>
        CONSTANT_VALUE = E_ALARM_VALUE,
        direct_input = E_ALARM_VALUE,
        DVICE_ADDRESS = E_ALARM_DEVICE,
        DeviceAddress = E_ALARM_DEVICE,
        indirect_input = E_ALARM_DEVICE
    }
}
