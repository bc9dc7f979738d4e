namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Project setting OptionSettings value that marks the cyclic script as used (the expansion
    /// module page writes 0x01 when its check box is ticked).
    /// </summary>
    public enum eUseCyclicScript
    {
        CyclicScript = 0x01
    }
}
