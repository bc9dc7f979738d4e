namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Key codes of a key button or command whose action data carries the Ethernet block (range
    /// 4) when its interface is the controller's Ethernet; the numbers are those the version 3
    /// key command serializer tests.
    /// </summary>
    public enum KeyData_Enum
    {
        KEY_KEEP_COMM = 65474,
        KEY_KEEP_COMM2 = 65475,
    }
}
