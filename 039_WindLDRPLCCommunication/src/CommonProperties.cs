namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// ASCII control byte values used to frame requests and to read reply codes.
    /// </summary>
    public enum CtrlChar : byte
    {
        STX = 0x02,   // control character STX
        ENQ = 0x05,   // control character ENQ
        ACK = 0x06,   // control character ACK
        CR = 0x0D,    // control character CR
        DC1 = 0x11,   // control character DC1
        DC2 = 0x12,   // control character DC2
        DC3 = 0x13,   // control character DC3
        DC4 = 0x14,   // control character DC4
        NAK = 0x15,   // control character NAK
    };

    /// <summary>
    /// ASCII '0' marks an OK result and '2' an NG result.
    /// </summary>
    public enum ResultChar : byte
    {
        OK = 0x30,   // OK
        NG = 0x32, //NG
    };

    public enum PinState : byte
    {
        Disable = 0x00,
        Enable = 0x01,
        Handshake = 0x02,
        Toggle = 0x03
    }

}
