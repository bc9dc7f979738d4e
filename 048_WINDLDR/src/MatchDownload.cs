namespace WINDLDR
{
    /// <summary>
    /// Whether the program in the PLC matches the one in the editor (MainController.isDownloadMatch).
    /// </summary>
    public enum MatchDownload
    {
        Match,
        NotMatch
    }
}
