using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// Monitor types of the macro instructions: their pins are bits (the destinations are shown
    /// inverted by the editor, not by the monitor), and the macro itself shows its output.
    /// </summary>
    public enum EnumMonitorCoilType
    {
        NORMAL_MONITOR = MonitorTypes.Bit,
        INV_MONITOR = MonitorTypes.Bit,
        NORMAL_COIL = MonitorTypes.TimCntOutput
    }
}
