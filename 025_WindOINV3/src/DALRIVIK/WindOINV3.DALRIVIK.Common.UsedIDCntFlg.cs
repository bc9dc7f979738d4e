namespace WindOINV3.CDC
{
    /// <summary>
    /// IncrementAndDecrement is 0, so it is the default value of this type.
    /// </summary>
    public enum UsedIDCntFlg
    {
        IncrementAndDecrement = 0,
        Increment = 1,
        Decrement = 2,
    }
}
