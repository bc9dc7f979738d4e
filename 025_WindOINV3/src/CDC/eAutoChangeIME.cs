namespace WindOINV3.CDC
{
    /// <summary>
    /// E_UNCHECKED is 0, so it is the default value. E_CHECKED is 1.
    /// </summary>
    public enum eAutoChangeIME
    {
        // Integer enums for the associated module element
        E_UNCHECKED,
        E_CHECKED,
        Disable,
        FollowDeviceSettings
    }
}
