namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Sio protocol selectable ID
    /// </summary>
    public enum eSelectableProtocolBase
    {
        /// <summary>
        /// Values after NA are bit flags matching the PROTOCOL1_ constants; -1 is outside the flag
        /// set.
        /// </summary>
        E_PROTOCOL_INVALID = -1,
        E_PROTOCOL_NA = 0,
        E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_1 = 1, /* Host Communication protocol 1: External device communication 1*/
        E_PROTOCOL_OI_LINK_MASTER = 2,  /* Host Communication protocol 2: 1:N communication and OI-LINK Monitor*/
        E_PROTOCOL_OI_LINK_SLAVE = 4,   /* Host Communication protocol 3: 1:N communication and OI-LINK Slave*/
        E_PROTOCOL_PRINTER = 8,         /* Host Communication protocol 4: PLC Logging output and Barcode*/
        E_PROTOCOL_USER_COMMUNICATION_1 = 16,         /* Host Communication protocol 5: User Communication 1*/
        E_PROTOCOL_USER_COMMUNICATION_2 = 32,         /* Host Communication protocol 6: User Communication 2*/
        E_PROTOCOL_USER_COMMUNICATION_3 = 64,         /* Host Communication protocol 7: User Communication 3*/
        /// <summary>
        /// 128 is not used, so flags jump from 64 to 256.
        /// </summary>
        E_PROTOCOL_EXTEND_HOST_COMMUNICATION = 256,      /* Host Communication protocol 8: Extend Host Communication*/
        E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_2 = 512,     /* Host Communication protocol 9: External device communication 2  */
        E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_3 = 1024,     /* Host Communication protocol 10:External device communication 3  */
        E_PROTOCOL_EXTERNAL_DEVICE_COMMUNICATION_4 = 2048,     /* Host Communication protocol 11:External device communication 4  */
    }
}
