/*
 * Multimedia table columns; MULTIMEDIA_MAX_VALUE is 2, the column count.
 */
namespace WindOINV3.CDC
{
    public enum MultimediaColumn
    {
        MULTIMEDIA_ID = 0x00,
        MULTIMEDIA_FILEPATH = 0x01,
        MULTIMEDIA_MAX_VALUE
    }
}
