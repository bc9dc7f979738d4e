namespace WindOINV3.CDC
{
    /// <summary>
    /// Audio channel
    /// </summary>
    public enum RecordingChannel
    {
        /// <summary>
        /// Channel numbers run one above their values: Channel1 is 0.
        /// </summary>
        Channel1 = 0x00,        /// Audio channel 1.
        Channel2 = 0x01,         /// Audio channel 2.
        CH1,
        CH2,
        Input1,
        Input2,
        RECCHANNEL_USB
    }
}
