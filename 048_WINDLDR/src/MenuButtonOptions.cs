namespace WINDLDR
{
    /// <summary>
    /// Command ids of the Arrange items of the function block editor. They are handed to
    /// MainController.ExcuteFileMenuCommand, which passes them on to the FBD screen manager; the
    /// numbers are the alignment commands that CircuitDiagramView.AllignSelectedEntity carries out.
    /// </summary>
    public enum MenuButtonOptions
    {
        AllignLeft = 10017,
        AllignRight = 10018,
        AllignTop = 10019,
        AllignBottom = 10020,
        AllignCenter = 10021,
        AllignMiddle = 10022,
        VerticalSpacing = 10023,
        HorizontalSpacing = 10024,
    }
}
