/*
 * Command types valued -1 to 11, all distinct.
 */
namespace WindOINV3.CDC
{
    public enum eCommandType
    {
        // String enums for the associated module element
        E_COMMAND_TYPE_INVALID = -1,
        E_COMMAND_TYPE_TXD = 0,
        E_COMMAND_TYPE_RXD,
        E_COMMAND_TYPE_INCHING,
        CopyCommand,
        FORCE_ON,
        IN,
        InchingStop,
        /// <summary>
        /// None is 7, so default(eCommandType) is E_COMMAND_TYPE_TXD, with value 0.
        /// </summary>
        None,
        UserInchingCommand,
        UserRXDCommand,
        UserTXDCommand,
        Write
    }
}
