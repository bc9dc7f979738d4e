namespace WindLDR.GlobalPropertySheetManager.Interfaces
{
    /// <summary>
    /// Marks an instruction's property sheet. The sheets get their behaviour from
    /// PropertySheetBase; nothing is called through this interface.
    /// </summary>
    public interface IPropertySheet
    {
    }
}
