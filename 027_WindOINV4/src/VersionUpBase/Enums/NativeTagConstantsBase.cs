/*
 * Names the section, the XML nodes and the attributes of the native tag file, along with the
 * separators used in tag names and array dimensions.
 */
namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// Defines the constants of native tag file.
    /// </summary>
    public static class NativeTagConstantsBase
    {
        public const string TAGFILE_SETTING_SECTION = "STATION_NAME";

        public const string ABTAG_FILE_STATION_NUMBER = "StationNo";
        public const string ABTAG_FILE_SCOPES = "Scopes";
        public const string NODE_SCOPE = "Scope";
        public const string NODE_DATATYPES = "DataTypes";
        public const string NODE_DEVICE = "Device";
        public const string SCOPE_NAME_ATTRIBUTE = "id";
        public const string TAG_NAME_ATTRIBUTE = "Tag";
        public const string TAG_DATATYPE_ATTRIBUTE = "DataType";
        public const string NODE_SUB_DATATYPE = "SubDataType";
        public const string TAG_USER_DEFINED_ATTRIBUTE = "IsUserDefined";
        public const string TAG_USER_DEFINED = "Y";

        public const string DATATYPE_DIMENSION_START_FLAG = "[";
        public const string TAGNAME_SEPERATOR = ".";

        /// <summary>
        /// The type names are joined with dots, the same character as TAGNAME_SEPERATOR.
        /// </summary>
        public const string ATOMIC_AND_PDT_DATA_TYPES = "BOOL.INT.DINT.REAL.SINT.TIMER.COUNTER.CONTROL.STRING.SINT(STRING)";
        /// <summary>
        /// This text equals TagEditorConstantsBase.TAG_FILE_HEAD_DECLARATION followed by its
        /// TAG_FILE_TAG_INFO_END_NODE: an empty TagInfo root under the XML declaration.
        /// </summary>
        public const string DEFAULT_XMLDOC = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n" + "<TagInfo>\n" + "</TagInfo>";
    }
}
