namespace GartaVan.EIP.Dialog
{
    /// <summary>
    /// Setting Dialog Type
    /// </summary>
    public enum EtherNetIP_ObjType
    {
        /// <summary>
        /// Values are implicit from 0 to 5; None is 255, apart from the real dialog types.
        /// </summary>
        Base,
        Tag,
        Connection,
        ScanList,
        Adapter,
        ConnectionList,
        None = 255,
    }
}
