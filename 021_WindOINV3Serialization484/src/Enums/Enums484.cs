namespace WindOINV3.Serialization484.CommInterfaceData
{
    // Codes of the 4.84 conversion that no file of the project names; each value below is
    // assumed from its name and the code beside it (see the report of this change).

    /// <summary>
    /// Protocol codes held in Protocol1 of the interface index table (the bit codes of
    /// eSelectableProtocolBase): host communication 1, and the protocols with which the panel is
    /// served on serial 1 (user communication, computer link and the slave protocols).
    /// </summary>
    public enum eProtocolTreeValue
    {
        HostCom1Protocol = 1,
        CompoWayFProtocol = 2,
        ComputerLinkProtocol = 4,
        UserProtocol = 16,
        ComputerLinkForUser = 32,
        ShimadenModbusSlaveProtocol = 64,
    }

    /// <summary>
    /// Protocol set on the Ethernet entry that takes computer link.
    /// </summary>
    public enum eSelectableProtocol
    {
        ComputerLink = eProtocolTreeValue.ComputerLinkProtocol,
    }

    public static class MultiOIConsts
    {
        /// <summary>
        /// Serial ports of the 4.84 panels, numbered as the serial interface's port byte.
        /// </summary>
        public enum enumPort
        {
            enumPortD = 0,
            enumPortE = 1,
        }
    }

    /// <summary>
    /// Port byte of a serial interface: D, or E and F as the PORT key of the device profile
    /// names them ('1' and '2').
    /// </summary>
    public enum enumCBs232 : byte
    {
        enumCBs232D = 0,
        enumCBs232E = 1,
        enumCBs232F = 2,
    }

}

namespace WindOINV3.Serialization484.PartObjects
{
    /// <summary>
    /// Part ID of the word button (the move part).
    /// </summary>
    public enum ePartNumber : byte
    {
        PART_WORD_BUTTON4 = Tools.IPartsID.ID_MOVE,
    }

    /// <summary>
    /// Data transfer kind of a move command's source and destination: 0 a constant or device.
    /// </summary>
    public enum eSELECT_DATTRANSFF : byte
    {
        CONST_DEVICE0 = 0,
    }

}

namespace WindOINV3.Serialization484.Tools.LayerConvert
{
    /// <summary>
    /// Current mode of a part: the XOR mode (1) that the word button conversion also sets, so that
    /// a part moved to the front layer keeps its original look.
    /// </summary>
    public enum ModeType : short
    {
        ModeUpdateScreen = 1,
    }
}
