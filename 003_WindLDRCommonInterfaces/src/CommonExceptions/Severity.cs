namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Level of a message in the message lists. The upper-case and numbered names are the same
    /// levels under the names other files use.
    /// </summary>
    public enum Severity
    {
        Error,
        Warning,
        Information,
        CriticalError,
        AlertWarning,
        Notification,
        Message,

        ERROR = Error,
        SEVERITY_ERROR = Error,
        Level3 = Error,
        WARNING = Warning,
        SEVERITY_WARNING = Warning,
        MEDIUM = Warning,
        INFORMATION = Information
    }
}
