namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Indexes of the drawing text dialog's font list (fontCmbBx): 8 is the Windows font.
    /// </summary>
    public enum FontTypes
    {
        WINDOWS_FONT = 8
    }
}
