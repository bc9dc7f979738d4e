/*
 * Maker codes; only one entry, value 1, is defined.
 */
namespace WindOINV3.CDC
{
    public enum PCMakerCode
    {
        OpenNetMicroSmartSmartAXISProLite = 1,
    }
}
