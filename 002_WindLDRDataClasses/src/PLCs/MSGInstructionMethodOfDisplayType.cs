namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Codes of an MSG parameter: byte 0 says text or device, byte 1 the kind of display.
    /// </summary>
    public enum MSGInstructionMethodOfDisplayType
    {
        Plain_Text = 0,
        Plain_Device = 1,
        Text_with_Effect = 2,
        Bar_Graph = 3,
        Word_Device = 4,
        Bit_Device = 5
    }
}
