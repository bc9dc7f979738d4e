namespace WindOINV3.CDC
{
    /// <summary>
    /// AboveX is 0 and is the default value. BelowX is 1.
    /// </summary>
    public enum eAxisDisplayPosition
    {
        AboveX,
        BelowX,
    }
}
