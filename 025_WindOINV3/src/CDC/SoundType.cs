/*
 * Sound sources: beep is 0 and file is 1; Internal_Melody onward are 2 to 4.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// Sound Type
    /// </summary>
    public enum SoundType
    {
        BeepSound = 0,
        SoundFile = 1,
        Internal_Melody,
        PredefinedSound,
        UserSound
    }
}
