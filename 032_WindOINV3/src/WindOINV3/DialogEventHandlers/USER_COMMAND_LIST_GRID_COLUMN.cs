namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Columns of the protocol library's command list, in the order ProtocolLibDlgHandler adds
    /// them when the switch column is shown (without it, the columns after CMD_TYPE move one left).
    /// </summary>
    public enum USER_COMMAND_LIST_GRID_COLUMN
    {
        CMD_SERIALNO = 0,
        CMD_TYPE,
        CMD_SWITCH,
        CMD_TRIGGERTYPE,
        CMD_TRIGGERCONDITION,
        CMD_COMPLETED,
        CMD_STATUS,
        CMD_COMMENT,
        CMD_SIZE
    }

    /// <summary>
    /// Columns of the user communication grid (the indexes ProjectSettingConstants names).
    /// </summary>
    public enum USER_COMMUNICATION_LIST_GRID_COLUMN
    {
        NO = 0,
        PROTOCOL_NAME = WindOINV3.Common.ProjectSettingConstants.USER_COMMUNICATION_COLUMN_PROTOCOL_INDEX,
        RECEIVING_TIMEOUT = WindOINV3.Common.ProjectSettingConstants.USER_COMMUNICATION_COLUMN_RECEIVING_TIMEOUT_INDEX,
        INCHING = WindOINV3.Common.ProjectSettingConstants.USER_COMMUNICATION_COLUMN_INCHING_INDEX,
        INCHING_INTERVAL = WindOINV3.Common.ProjectSettingConstants.USER_COMMUNICATION_COLUMN_INCHING_INTERVAL_INDEX
    }
}
