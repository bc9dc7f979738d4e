/*
 * Numbers the screen communication interfaces, with -1 meaning none. These values differ from the
 * INTERFACE_ constants in HGDefinesBase, so the two sets must not be mixed. For example, Ethernet
 * is 5 here but 3 there, and OI-LINK is 0 here but 2 there.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// The interface type of the screen comm.interfaces
    /// </summary>
    public enum eCommunicationInterfaceTypeBase
    {
        E_COMM_INTERFACE_INVALID = -1,
        E_COMM_INTERFACE_OI_LINK = 0,
        E_COMM_INTERFACE_SERIAL_1 = 1,
        E_COMM_INTERFACE_SERIAL_2 = 2,
        E_COMM_INTERFACE_SERIAL_3 = 3,
        E_COMM_INTERFACE_USB = 4,
        E_COMM_INTERFACE_ETHERNET = 5,
        E_COMM_INTERFACE_PARALLEL = 6,
        E_COMM_INTERFACE_USB1 = 7,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL1 = 8,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL2 = 9,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL3 = 10,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL4 = 11,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL5 = 12,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL6 = 13,
        E_COMM_INTERFACE_ETHERNET_PROTOCOL7 = 14
    }
}
