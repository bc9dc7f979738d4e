/*
 * Declares two zoom enums, a print variant and a general setting, both with implicit values
 * counted from 0.
 */
namespace WindLDR.Globals.Enums
{
    public enum ZoomPrintSettings
    {
        Zoom200,
        Zoom150,
        Zoom100,
        Zoom75,
        Zoom50,
        Zoom25,
        Zoom10,
        Auto,
        FullScreen,
        ZoomRuler,
    }

    /// <summary>
    /// Here Custome is 5 and ZOOMTOFIT is 8, so inserting a member shifts every later number.
    /// </summary>
    public enum ZoomSetting
    {
        Zoom200,
        Zoom100,
        Zoom75,
        Zoom50,
        Zoom25,
        Custome,
        FitToRungWidth,
        TO_WINDOW,
        ZOOMTOFIT,
    }
}
