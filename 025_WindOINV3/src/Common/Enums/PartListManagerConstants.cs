using System.Collections.Generic;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants used by the Part List Manager</para>
    /// </summary>
    public class PartListManagerConstants
    {
        #region Constants

        /// <summary>
        /// <para>The constant value of Supported Part Counts</para>
        /// </summary>
        public const int SUPPORTED_PARTS_COUNT = 22;
                
        /// <summary>
        /// <para>The constant for the string SIZE.</para>
        /// </summary>
        public const string SIZE = "SIZE";

        /// <summary>
        /// <para>The constant for the string '_%'.</para>
        /// </summary>
        public const string PICTURE_FILE_NAME_PREFIX = "_%";

        /// <summary>
        /// <para>The constant for the string '..\\.</para>
        /// </summary>
        public const string FOLDER_PATH_SYMBOL = "..\\";

        /// <summary>
        /// <para>The constant for the string 'KNOB'.</para>
        /// </summary>
        public const string KNOB = "KNOB";
        #endregion
    }
}
