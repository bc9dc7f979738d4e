namespace WindOINV3.CDC
{
    /// <summary>
    /// Different columns in the alarm Log setting dialog 
    /// </summary>
    public enum AlarmLogColumn
    {
        /// <summary>
        /// alarm no. column
        /// </summary>
        ALARM_NO = 0,

        /// <summary>
        /// source column
        /// </summary>
        ALARM_SOURCE,

        /// <summary>
        /// data column
        /// </summary>
        ALARM_DATA,

        /// <summary>
        /// alarm function column
        /// </summary>
        ALARM_ALARM_FUNCTION,

        /// <summary>
        /// alarm level column
        /// </summary>
        ALARM_ALARM_LEVEL,

        /// <summary>
        /// No./NC column
        /// </summary>
        ALARM_NO_NC,

        /// <summary>
        /// lock/unlock column
        /// </summary>
        ALARM_LOCK_UNLOCK,

        /// <summary>
        /// Text ID column
        /// </summary>
        ALARM_TEXT_ID,
        ALARM_TEXT_MESSAGE,

        /// <summary>
        /// Ref Screen No column
        /// </summary>
        ALARM_REFERENCE_SCREEN_NO,
        /// <summary>
        /// Count of the columns above. It must stay last so that it equals the number of columns.
        /// </summary>
        ALARM_MAX_VALUE
    }

    /// <summary>
    /// Different columns in the Alarm Level setting dialog 
    /// </summary>
    public enum AlarmLevelCellName
    {
        /// <summary>
        /// The values follow the column order in the dialog. The occurrence, recovery and confirm
        /// groups each hold text, back and flash.
        /// </summary>
        LEVEL = 0,
        DISPLAY,
        OCC_TEXT,
        OCC_BACK,
        OCC_FLASH,
        REC_TEXT,
        REC_BACK,
        REC_FLASH,
        CON_TEXT,
        CON_BACK,
        CON_FLASH
    }

    /// <summary>
    /// Different status flash values for the alarm level colors
    /// </summary>
    public enum AlarmFlash
    {
        /// <summary>
        /// -1 lies outside the flash values 0 and 1, so it can mark an unset or invalid state.
        /// </summary>
        INVALID_FLASH = -1,
        FLASH = 0,
        NOT_FLASH = 1,
        AlarmFlash_N,
        AlarmFlash_None,
        AlarmFlash_Y,
        NO,
        OFF,
        On,
        YES
    }

    /// <summary>
    /// Allow and forbid remote monitoring/control
    /// </summary>
    public enum AllowRemoteControlFunction
    {
        /// <summary>
        /// Remote monitoring and remote control is forbidden
        /// </summary>
        FORBIT_BOTH = 0,

        /// <summary>
        /// Remote monitoring is allowed, remote control is forbidden
        /// </summary>
        ALLOW_REMOTE_MONITOR = 1,

        /// <summary>
        /// Both remote control and remote monitoring is allowed
        /// </summary>
        ALLOW_BOTH = 2
    }

    /// <summary>
    /// <para>
    /// Structure of Association state.
    /// Status flag of the simulation broadcast.
    /// The multiple simulations are red or blue, the single tool simulation is the gray alarm.
    /// </para>
    /// <para>
    /// AssociationDialog can obtain this State from the callback of ApplicationMessageBroadcastable.GetAssociateSTatus()
    /// </para>
    /// </summary>
    public enum AssociationState
    {
        /// <summary>
        /// Simulation is running by Screen
        /// </summary>
        SingleSimulationRunning = 0,

        /// <summary>
        /// Association simulation is running
        /// </summary>
        AssociationRunning = 1,

        /// <summary>
        /// starting up
        /// </summary>
        Starting = 2,
        NotStarted = 3,
        /// <summary>
        /// The only negative state, so it stays apart from the running and startup states 0 to 3.
        /// </summary>
        Error = -1
    }

    /// <summary>
    /// There are three operation types of Alarm Association dialog
    /// </summary>
    public enum AssociationCommandType : short
    {
        /// <summary>
        /// Values start at 1 with a short base type, so 0 is no valid command.
        /// </summary>
        Start = 1,
        Stop = 2,
        ErrorCheck = 3,
        Enable,
        GetAssociationStatus
    }

    /// <summary>
    /// There are three types of the Authority message.
    /// </summary>
    public enum AuthorityType
    {
        None = 0,
        Premitted = 1,
        Prohibited = 2
    }
}
