namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Number of devices a cross reference entry reads.
    /// </summary>
    public enum EnumXRefInfoType
    {
        READ = 1
    }
}
