using WindOINV3.Common.Enums;

namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Part IDs in the second parts link record by which the 1.14 converter chooses a part's
    /// reader; the numbers are the parts link data IDs of SerializationConstants, paired as the
    /// base serialization manager pairs them with the same readers.
    /// </summary>
    public enum eDefaultObject_Indexes : ushort
    {
        PILOT_LAMP = SerializationConstants.PARTS_LINK_DATA_PILOT_LAMP,
        CALENDAR_BIT_BUTTON = SerializationConstants.PARTS_LINK_DATA_CALENDAR,
        NUMERICAL_DISPLAY = SerializationConstants.PARTS_LINK_DATA_NUMERICAL_DISPLAY,
        NUMERICAL_INPUT = SerializationConstants.PARTS_LINK_DATA_NUMERICAL_INPUT,
        MULTISTATE_LAMP = SerializationConstants.PARTS_LINK_DATA_MULTI_STATE_LAMP,
        PAGE_MOVE_BUTTON = SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND,
        CALCULATION_BUTTON = SerializationConstants.PARTS_LINK_DATA_WRITE_COMMAND,
        MULTI_USE_BUTTON = SerializationConstants.PARTS_LINK_DATA_MOVE_COMMAND,
        SCRIPT_BUTTON = SerializationConstants.PARTS_LINK_DATA_SCRIPT,
        CALCULATION_BUTTON2 = SerializationConstants.PARTS_LINK_DATA_ARITHMETIC_CAL_COMMAND,
        CALCULATION_BUTTON3 = SerializationConstants.PARTS_LINK_DATA_LOGIC_CAL_COMMAND,
        STOCK_POPUP_BUTTON = SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND,
        PREVIOUS_BUTTON = SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND,
        PRINT_SCREEN_BUTTON = SerializationConstants.PARTS_LINK_DATA_PRINT,
        MULTI_FUNCTION_BUTTON = SerializationConstants.PARTS_LINK_DATA_MULTI_BUTTON,
    }
}
