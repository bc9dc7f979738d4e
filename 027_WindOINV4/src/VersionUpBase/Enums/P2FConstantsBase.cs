/*
 * Caps the selectable interface count at 14, or at 15 and 16 for the 0111 and 0201 versions, and
 * fixes the WiFi interface index at 5.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    internal static class P2FConstantsBase
    {
        public const int MAX_SELECTABLE_INTERFACE_COUNT = 14;
        public const int MAX_SELECTABLE_INTERFACE_COUNT_VER_0111 = 15;
        public const int MAX_SELECTABLE_INTERFACE_COUNT_VER_0201 = 16;
        public const string HOST_1N_SEPERATOR = ":";
        public const int INTERFACE_INDEX_WIFI = 5;
    }
}
