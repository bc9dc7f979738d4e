namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FT1J (operator panel with a built-in FT1A controller) function area setting data: the
    /// FT1A settings, whose stop and reset inputs are moved to the FT1J devices when a project
    /// changes to FT1J (MainController.ReplaceDeviceAddressFAS).
    /// </summary>
    public class FAS_FT1J : FAS_FT1A
    {
    }
}
