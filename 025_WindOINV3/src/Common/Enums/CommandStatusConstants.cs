namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants for various command status</para>
    /// </summary>
    public class CommandStatusConstants
    {
        #region Constants

        /// <summary>
        /// <para>Constants for available state of a command</para>
        /// </summary>
        public const int GE_COMMAND_STATUS_AVAILABLE = 1;

        /// <summary>
        /// <para>Constants for not available state of a command</para>
        /// </summary>
        public const int GE_COMMAND_STATUS_NOT_AVAILABLE = 2;

        /// <summary>
        /// <para>Constants for not inserted state of a command</para>
        /// </summary>
        public const int GE_COMMAND_STATUS_NOT_INSERTED = 3;

        #endregion
    }
}
