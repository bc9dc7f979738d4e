namespace WindOINV3.CDC
{
    /// <summary>
    /// 1 is skipped, so NOTSUPPORTED is 0 and SUPPORTED is 2.
    /// </summary>
    public enum MultiDrop
    {
        /**!<The multi-drop connection is NOT supported. */
        NOTSUPPORTED,

        /* 1 is reversed */

        /**!<The multi-drop connection is supported. */
        SUPPORTED = 2
    }
}
