namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Script execution period of the project settings, in milliseconds: the default the project
    /// setting CDC starts with.
    /// </summary>
    public enum eExecutionPeriod
    {
        DefaultMsec = 10
    }
}
