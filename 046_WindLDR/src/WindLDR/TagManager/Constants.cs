using System.IO;
namespace WindLDR.TagManager
{
    internal static class ScreenType
    {
        public const string BASE_SCREEN = "Base Screen" ;
        public const string POPUP_SCREEN = "Popup Screen" ;
    }
    public enum SearchField
    {
        /// <summary>
        /// Explicit values allow a search choice to be stored or passed as an integer.
        /// </summary>
        TagName=0,
        AllocationNumber=1,
        Both=2
    };

    #region Tag File Import All Constants
    // Create .tag file
    internal static class TAGFileConstants
    {
        /// <summary>
        /// Separator placed between a host name and a number in a tag file; it must match whatever
        /// splits the combined string when the file is read back.
        /// </summary>
        public const string HOST_1N_SEPERATOR = ":";

        /// <summary>
        /// Head Line of the Ex tag file
        /// </summary>
        public const string TAG_FILE_HEAD_DECLARATION = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?>\n<TagInfo>\n";

        /// <summary>
        /// End Tag of the Ex tag file
        /// </summary>
        public const string TAG_FILE_TAG_INFO_END_NODE = "</TagInfo>";

        /// <summary>
        /// Name attribute of the device node in Ex tag file
        /// </summary>
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_NAME = "Name";

        /// <summary>
        /// Tag attribute of the device node in Ex tag file
        /// </summary>
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_TAG = "Tag";

        /// <summary>
        /// Comment attribute of the device node in Ex tag file
        /// </summary>
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_COMMENT = "Com";

        /// <summary>
        /// Comment attribute of the device node in Ex tag file
        /// </summary>
        public const string TAG_FILE_DEVICE_NODE_ATTRIBUTE_COMMENT_NV2 = "Comment";

        public const string EXTERNAL_DEVICE_EN = "External Device";
    }
    #endregion
    internal enum eScreenType
    {
        /// <summary>
        /// If none of this type then this is -1
        /// </summary>
        E_INVALID_SCREEN = -1,

        /// <summary>
        /// Base screen
        /// </summary>
        E_BASE_SCREEN = 0,

        /// <summary>
        /// Popup screen
        /// </summary>
        E_POPUP_SCREEN = 1            
    }
}
