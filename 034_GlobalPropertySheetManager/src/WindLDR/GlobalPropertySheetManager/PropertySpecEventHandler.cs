namespace WindLDR.GlobalPropertySheetManager
{
    /// <summary>
    /// Handles the reading or writing of one property sheet row.
    /// </summary>
    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
