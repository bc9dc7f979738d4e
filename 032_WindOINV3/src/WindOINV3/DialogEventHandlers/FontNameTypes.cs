namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Font names of the text manager's font list that the import and export compare by name
    /// (ToString gives the name).
    /// </summary>
    public enum FontNameTypes
    {
        Western,
        Hangul,
        Windows
    }
}
