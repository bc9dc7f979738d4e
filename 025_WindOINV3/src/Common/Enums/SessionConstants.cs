namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants used by Session Manager</para>
    /// </summary>
    public class SessionConstants
    {
        #region Constants

        /// <summary>
        /// <para>One increment value of the progress bar</para>
        /// </summary>
        public const int PROGRESS_INCREMENT_1 = 1;

        /// <summary>
        /// <para>Three increment value of the progress bar</para>
        /// </summary>
        public const int PROGRESS_INCREMENT_3 = 3;

        /// <summary>
        /// <para>Five increment value of the progress bar</para>
        /// </summary>
        public const int PROGRESS_INCREMENT_5 = 5;

        /// <summary>
        /// <para>Temporary folder name of the project</para>
        /// </summary>
        public const string TEMPORARY_FOLDER_NAME = "temp";

        #endregion
    }
}
