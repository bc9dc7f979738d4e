/*
 * Names the two configuration file kinds, SIF and TAGRANGE.
 */
namespace Common.Defines
{
    public enum ConfigFileType
    {
        SIF,
        TAGRANGE
    }
}
