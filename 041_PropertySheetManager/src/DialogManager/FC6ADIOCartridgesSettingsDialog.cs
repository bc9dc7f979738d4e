namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of the digital I/O cartridge in a cartridge slot: the slot's settings block of the
    /// function area settings, changed in place on OK.
    /// </summary>
    public class FC6ADIOCartridgesSettingsDialog : SettingsBytesDialog
    {
        public FC6ADIOCartridgesSettingsDialog(string moduleType, int slotNo, byte[] cartridgeSettings, string startInput)
        {
            Text = string.Format("{0} (Slot {1}, {2})", moduleType, slotNo, startInput);
            Settings = cartridgeSettings;
        }
    }
}
