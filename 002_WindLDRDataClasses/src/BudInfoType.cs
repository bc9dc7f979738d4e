namespace WindLDR.DataClasses
{
    /// <summary>
    /// Flags of a device entry in the comment download data.
    /// </summary>
    public enum BudInfoType
    {
        tag_present = 0x01,
        comment_present = 0x02,
        bit_info = 0x04
    }
}
