/*
 * Holds an index table header: the group number, the group name bytes and the table size.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    public struct IndexTableHeaderRange
    {
        public int GroupNo;
        public byte[] GroupName;
        public uint IndexTableSize;
    }
}
