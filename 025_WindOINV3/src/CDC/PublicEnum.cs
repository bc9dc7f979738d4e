
namespace WindOINV3.CDC
{
    /// <summary>
    /// Where the video dialog is opened from.
    /// </summary>
    public enum DialogLaunchFrom
    {
        RIBBON_WORKSPACE,
        VIDEODISPLAY
    }

    public enum DisplayInput
    {
        FILE_SD_CARD,
        VIDEO_INPUT
    }
}
