namespace WindOINV3.CDC
{
    /// <summary>
    /// Screen Mode
    /// </summary>
    public enum ScreenMode
    {   
        //!<The mode is AUTO_SETUP.
        AUTO_SETUP,
        
        //!<The mode is INDIVIDUAL_SETTINGS.
        INDIVIDUAL_SETTINGS,
        Auto,
        EDIT
    }
}
