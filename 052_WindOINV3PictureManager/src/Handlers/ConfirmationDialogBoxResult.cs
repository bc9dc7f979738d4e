namespace WindOINV3.PictureManager.Handlers
{
    /// <summary>
    /// The answer given in a confirmation message box (ConfirmationMessageBoxHandler.Result).
    /// None until a button is clicked, so a box closed without an answer stays None.
    /// </summary>
    public enum ConfirmationDialogBoxResult
    {
        None,
        Yes,
        No,
        Cancel,
        YesToAll,
        NoToAll,
        SaveAs,
        Rename,
        OkForTextManager,
        Disconnect,
        ChangeMode,
        StopMonitor
    }
}
