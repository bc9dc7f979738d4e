/*
 * Picks the settings byte array of cartridge slot 1, 2 or 3 from the function area settings and
 * hands it to the base dialog through Settings.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Settings of the analog cartridge in a cartridge slot (1 to 3) of the function area
    /// settings; an empty slot starts from the cartridge model's defaults.
    /// </summary>
    public class FC6AAnalogCartridgeConfigurationDialog : SettingsBytesDialog
    {
        public FC6AAnalogCartridgeConfigurationDialog(ILadder ladder, string moduleType, int slotNo, byte[] inputType)
        {
            Text = string.Format("{0} (Slot {1})", moduleType, slotNo);
            FAS fas = (FAS)ladder.GetPlc().GetFunctionAreaSettings();
            // Any slot number other than 1 or 2, such as 0 or 4, selects the slot 3 array.
            byte[] cartridgeSettings = slotNo == 1 ? fas.AnalogCartridgesSettings1 : slotNo == 2 ? fas.AnalogCartridgesSettings2 : fas.AnalogCartridgesSettings3;
            // A null or empty array, or one whose first byte is 0xFF, counts as unset. Defaults
            // for moduleType then replace it and are stored back into the same slot before
            // display.
            if (cartridgeSettings == null || cartridgeSettings.Length == 0 || cartridgeSettings[0] == byte.MaxValue)
            {
                cartridgeSettings = fas.InitialiseDefaultAnalogCartridgeValues(moduleType);
                if (slotNo == 1)
                    fas.AnalogCartridgesSettings1 = cartridgeSettings;
                else if (slotNo == 2)
                    fas.AnalogCartridgesSettings2 = cartridgeSettings;
                else
                    fas.AnalogCartridgesSettings3 = cartridgeSettings;
            }
            Settings = cartridgeSettings;
        }
    }
}
