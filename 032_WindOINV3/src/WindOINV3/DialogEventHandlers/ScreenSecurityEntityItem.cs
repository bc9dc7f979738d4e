namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Rows of the security group dialog's operation grid; a row's index is the bit of that
    /// operation in a group's authority (ExternalMemoryFormat: WorkItem.FORMAT_EXTERNAL_MEMORY_DEVICE, 0x400).
    /// </summary>
    public enum ScreenSecurityEntityItem
    {
        ExternalMemoryFormat = 10
    }
}
