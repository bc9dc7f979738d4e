
/*
 * Declares two plain enums numbered from zero; default(DialogLaunchFrom) is RIBBON_WORKSPACE and
 * default(DisplayInput) is FILE_SD_CARD.
 */
namespace WindOINV3.CDC
{
    public enum DialogLaunchFrom
    {
        RIBBON_WORKSPACE,
        VIDEODISPLAY,
        FROM_DEVICE_HOLDER,
        ProjectWindow,
        Statusbar,
        VideoPropertyDlg
    }

    public enum DisplayInput
    {
        FILE_SD_CARD,
        VIDEO_INPUT,
        EXT,
        InputWithBuiltInCameraAndAudio,
        NoVideoInput,
        NotValidForCapture,
        ValidForCapture
    }
}
