namespace WindOINV3.CDC
{
    public enum PLCTypeCode
    {
        /// <summary>
        /// Values are not in order. Analog, 0x20, sits below Digital, 0x25.
        /// </summary>
        Invalid = 0x00,
        DigitalModule = 0x25,
        AnalogModule = 0x20
    }
}
