namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Enumeration for screen layer order.
    /// </summary>
    public enum LayerOrderFrontBackBase
    {
        /// <summary>
        /// -1 marks no valid layer; the real layers are 0 and 1.
        /// </summary>
        INVALID = -1,

        BACK_LAYER = 0,

        FRONT_LAYER = 1
    }
}
