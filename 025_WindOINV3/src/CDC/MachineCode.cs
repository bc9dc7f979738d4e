/*
 * Codes 5 to 8 for serial and Ethernet links, plus FC6A variants.
 */
namespace WindOINV3.CDC
{
    public enum MachineCode
    {
        RS232COr485 = 0x05,
        Ethernet = 0x06,
        RS232COr485_FC6A = 0x07,
        Ethernet_FC6A = 0x08
    }
}
