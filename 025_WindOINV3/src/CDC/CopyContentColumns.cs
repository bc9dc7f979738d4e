
/*
 * Assigns the values 0 to 3 to four column names, Number through Copies.
 */
namespace WindOINV3.CDC
{
    public enum CopyContentColumns
    {
        Number,
        CopyFrom,
        To,
        Copies
    }
}
