namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// EXTERNAL_DEVICE_COMMUNICATION_1 to EXTERNAL_DEVICE_COMMUNICATION_4 are external device communication 1 to 4.
    /// </summary>
    public enum eExternalDeviceCommunicationBase
    {
        /// <summary>
        /// 0 means disabled; 1 to 4 select a communication number.
        /// </summary>
        DISABLED = 0,
        EXTERNAL_DEVICE_COMMUNICATION_1 = 1,
        EXTERNAL_DEVICE_COMMUNICATION_2 = 2,
        EXTERNAL_DEVICE_COMMUNICATION_3 = 3,
        EXTERNAL_DEVICE_COMMUNICATION_4 = 4,
        // Slots of a 4.84 project's host list: unconnected, or a station on the converted driver.
        None_485 = DISABLED,
        RS485_Serial = EXTERNAL_DEVICE_COMMUNICATION_1,
    }
}
