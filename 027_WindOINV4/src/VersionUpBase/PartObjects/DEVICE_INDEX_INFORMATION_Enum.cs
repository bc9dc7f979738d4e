namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Interface number of a key button or command's action data; 3 is the controller's Ethernet,
    /// as the version 3 key command serializer tests it.
    /// </summary>
    public enum DEVICE_INDEX_INFORMATION_Enum
    {
        DEVICE_INFO_CONTROLLER_ETHERNET = 3,
    }
}
