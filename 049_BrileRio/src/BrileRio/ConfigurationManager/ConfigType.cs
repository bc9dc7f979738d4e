namespace WindOINV3.ConfigurationManager
{
    /// <summary>
    /// Configuration file type 
    /// </summary>
    public enum ConfigType
    {
        /// <summary>
        /// Configuration file is an INI file
        /// </summary>
        INI_PROFILE = 0,

        /// <summary>
        /// Configuration file is an XML file
        /// </summary>
        XML_PROFILE = 1
    }
}
