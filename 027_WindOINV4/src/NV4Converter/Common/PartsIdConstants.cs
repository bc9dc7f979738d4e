using WindOINV3.Common.Enums;

namespace WindOINV4.NV4Converter.Common
{
    /// <summary>
    /// Part IDs of the commands whose header size byte is measured again when a part is read: the
    /// word commands (write, move, arithmetic and logic calculation) and the script command.
    /// </summary>
    public enum PartsIdConstants : byte
    {
        WORD_FILE_COMMAND = SerializationConstants.PARTS_LINK_DATA_WRITE_COMMAND,
        WORD_BIT_COMMAND = SerializationConstants.PARTS_LINK_DATA_MOVE_COMMAND,
        WORD_ANALOG_COMMAND = SerializationConstants.PARTS_LINK_DATA_ARITHMETIC_CAL_COMMAND,
        WORD_EXT_ANALOG_COMMAND = SerializationConstants.PARTS_LINK_DATA_LOGIC_CAL_COMMAND,
        SCRIPT_COMMAND = SerializationConstants.PARTS_LINK_DATA_SCRIPT,
    }
}
