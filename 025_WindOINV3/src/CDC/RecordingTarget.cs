namespace WindOINV3.CDC
{
    /// <summary>
    /// which the data to record
    /// </summary>
    public enum RecordingTarget
    {
        /// <summary>
        /// VideoAndAudio, 0x03, equals Video 0x01 ORed with Audio 0x02.
        /// </summary>
        Video = 0x01,         
        Audio = 0x02,         
        VideoAndAudio = 0x03,
        EventOnly,
        RECTARGET_SD,
        RECTARGET_USB,
        VIDEO_AUDIO,
        VIDEO_ONLY
    }
}
