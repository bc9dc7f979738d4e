namespace GartaVan.Constants
{
    /// <summary>
    /// Columns of the multi-state output object's property grid that an error points at.
    /// State_Text is the fixed-value column, where the state texts are edited.
    /// </summary>
    public enum BACnet_MultiStateOutput_Note
    {
        State_Text = 2,
    }
}
