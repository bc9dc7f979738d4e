namespace WindOINV3.ProjectDB
{
    /// <summary>
    /// Communication type of a driver, the first field of its MULTIDROP key.
    /// </summary>
    public enum eCommunicationType
    {
        SERIAL = 1,
        MULTILINK2 = 2
    }
}
