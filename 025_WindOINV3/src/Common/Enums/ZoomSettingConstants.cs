/*
 * Names a zoom-factor setting and a lowercase "value" key.
 */
namespace WindOINV3.Common.Enums
{
    public static class ZoomSettingConstants
    {
        public const string ZOOM_FACTOR = "ZOOM_FACTOR";
        public const string VALUE = "value";
    }
}
