namespace WindOINV3.CDC
{
    /// <summary>
    /// The values are positions, not rates: E_128KBPS is 0 and E_32KBPS is 3. Higher values mean
    /// lower bit rates.
    /// </summary>
    public enum eAudioBitRate
    {
        // String enums for the associated module element
        E_INVALID_AUDIO_BIT_RATE = -1,
        E_128KBPS,
        E_96KBPS,
        E_64KBPS,
        E_32KBPS,
    }
}
