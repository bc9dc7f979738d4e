namespace WINDLDR
{
    /// <summary>
    /// The dockable windows of the main form (ladder side, then the screen editor's), each shown,
    /// hidden and looked up by this value.
    /// </summary>
    public enum Toolbars
    {
        None,
        Toolbox,
        ProjectWindow,
        InfoWindow,
        TagCommentEditor,
        CrossReference,
        PropertySheet,
        UserDefinedMacroSheet,
        WNVToolBox,
        WNVProjectWindow,
        WNVInfoWindow,
        WNVScreenList,
        WNVObjectList,
        WNVPartList,
        WNVScreenDiagram,
        WNVSearchWindow,
        WNVCompareProject,
        WNVGrid,
        WNVCRW,
        WNVTCE
    }
}
