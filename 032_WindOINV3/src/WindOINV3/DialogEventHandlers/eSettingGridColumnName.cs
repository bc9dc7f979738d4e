namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Columns of the data log settings grid (DataLogIndividualSettingsDialog.dataSettingsDataGridView):
    /// number, text ID, text, label, then the device columns that open the settings editor.
    /// </summary>
    public enum eSettingGridColumnName
    {
        No = 0,
        TextID = 1,
        Text = 2,
        Label = 3,
        Device = 4,
        Condition = 5,
        When = 6,
        Items = 7
    }
}
