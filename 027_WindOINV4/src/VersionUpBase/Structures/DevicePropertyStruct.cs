/*
 * Pairs a one-byte device ID with its symbol string.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    public struct DevicePropertyStruct
    {
        public byte DeviceID;
        public string Symbol;
    }
}
