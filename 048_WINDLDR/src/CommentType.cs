namespace WINDLDR
{
    /// <summary>
    /// Index of each comment download setting of a ladder (ILadder.SetCommentDownloadSetting), as the
    /// other callers pass it.
    /// </summary>
    public enum CommentType
    {
        myTagComment = 0,
        myExcludeSDRSIR = 1,
        myRungComment = 2,
        myCustomMonitors = 3,
        myFileName = 4,
        myBookmark = 5,
        myRemoteHostInfo = 7,
        myEmailAddressBook = 8,
        myEthernetIPHostList = 11,
        myEDSlist = 12
    }
}
