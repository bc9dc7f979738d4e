namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Whether the key button's source or destination station shows a slave number or device ID;
    /// the handler writes NONE when the selected device has neither.
    /// </summary>
    public enum eExternalDeviceCommunicationSlaveNoIni : byte
    {
        NONE = 0
    }
}
