namespace WindLDR.DialogManager
{
    /// <summary>
    /// Program verification window (dialogManager.ShowVerifyProgramDialog), in the plain form of
    /// the other monitors; the main controller closes it when monitoring starts
    /// (CloseProgramVerifyForm).
    /// </summary>
    public class ProgramVerify : SettingsEditDialog
    {
        public ProgramVerify(object programEditor)
            : base("Verify", programEditor)
        {
        }
    }
}
