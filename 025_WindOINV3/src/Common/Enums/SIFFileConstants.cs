/*
 * Names the Ethernet network section of a SIF file and its default IP and port keys.
 */
namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// Constants for the SIF file.
    /// </summary>
    public static class SIFFileConstants
    {
        #region SectionName
        /// <summary>
        /// The section name contains a space.
        /// </summary>
        public const string SECTION_ETHERNETWORK = "ETHER NETWORK";
        public const string KEY_DEFAULT_IP = "DEFAULT_IP";
        public const string KEY_DEFAULT_PORT = "DEFAULT_PORT";
        #endregion SIF File section header names.
    }
}
