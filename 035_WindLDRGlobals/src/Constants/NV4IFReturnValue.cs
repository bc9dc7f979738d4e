namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Results WindLDR returns to the panel editor (WindO/I-NV4) through its interface calls.
    /// The editor takes a negative value as an error. Success, ArgumentError, WindLDRDataChanged,
    /// SaveError, UnknownError and WindLDRDataNoChanged are the values the callers' comments give;
    /// Warning (a passing result) and the other errors are numbered beside them.
    /// </summary>
    public class NV4IFReturnValue
    {
        public const int Success = 1;
        public const int WindLDRDataNoChanged = 1;
        public const int Warning = 2;
        public const int ArgumentError = -1;
        public const int LadderCompileError = -2;
        public const int ModuleNumberExceededError = -3;
        public const int ExitNoSave = -4;
        public const int WindLDRDataChanged = -5;
        public const int SaveError = -8;
        public const int UnknownError = -99;
    }
}
