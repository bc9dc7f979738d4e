/*
 * Which device kinds a tag setting allows: bit only, word only, or all.
 */
namespace Common.Defines
{
    public enum TagDeviceSettingType
    {
        BIT_ONLY = 0,
        WORD_ONLY = 1,
        ALL = 2
    }
}
