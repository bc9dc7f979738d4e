namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Topics of the dialogue help file. ShowHelp opens the dialogue help topics through the
    /// WindLDR help file.
    /// </summary>
    public enum HelpIDs
    {
        DialoguePrintPreviewHelp,
    }
}
