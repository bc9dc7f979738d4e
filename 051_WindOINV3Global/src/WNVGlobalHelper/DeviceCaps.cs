namespace WindOINV3.GlobalLibrary
{
    /// <summary>
    /// Indexes of GetDeviceCaps (what is asked of a device context).
    /// </summary>
    public enum DeviceCaps
    {
        HORZSIZE = 4,
        VERTSIZE = 6,
        HORZRES = 8,
        VERTRES = 10,
        LOGPIXELSX = 88,
        LOGPIXELSY = 90,
    }
}
