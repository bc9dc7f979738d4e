namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// What a message in the information window points at, so that a double click can open it.
    /// </summary>
    public enum ErrorCategory
    {
        GENERAL,
        OTHERS,
        User,
        DataError,
        Dialog,
        DialogCategory,
        Screen,
        Screens,
        WindOIScreen,
        Part,
        PartsCategory,
        Object,
        ProjectCategory,
        WebPage,
        ExceptionVariable,
        WindOIConfigBackupRestore,
        NonConformityUse,
        MOL_ERROR,
        Display,
        Recheck,
        Highlight,
        Wait,
        CriticalError,
        Controls,
        V_SerialCommunications
    }
}
