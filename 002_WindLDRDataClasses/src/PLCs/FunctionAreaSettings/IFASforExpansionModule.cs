namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The function area settings that the expansion module editor configures.
    /// </summary>
    public interface IFASforExpansionModule
    {
    }
}
