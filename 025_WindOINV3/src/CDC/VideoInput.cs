/*
 * Video inputs: NTSC 0, PAL 1, CHROMA_S_VIDEO 2, VIDEO_COMPOSITE 3.
 */
namespace WindOINV3.CDC
{
    public enum VideoInput
    {
        NTSC = 0,
        PAL = 1,
        CHROMA_S_VIDEO,
        VIDEO_COMPOSITE
    }
}
