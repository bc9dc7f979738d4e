namespace WINDLDR
{
    /// <summary>
    /// The comment download settings of the "Program Download Dialog" section, as the main
    /// controller reads them (GetCommentDownloadSettings); a new project keeps a copy of them
    /// (CreateCommentDownloadSettingsIniFile).
    /// </summary>
    public static class CommentDownloadSettingsINI
    {
        public static readonly string[] ProgramDownloadDialogKeyList =
        {
            "Download Comment",
            "Comment Download TagsComments",
            "Comment Download_Exclude_SDR_SIR",
            "Comment Download RungComments",
            "Comment Download RungCommentFormats",
            "Comment Download CustomMonitors",
            "Comment Download FileName",
            "Comment Download Bookmarks",
            "Comment Download RemoteHostList",
            "Comment Download EmailAddressBook",
            "Comment Download Text",
            "CommentDownloadEDS",
            "CommentDownloadRecipe"
        };
    }
}
