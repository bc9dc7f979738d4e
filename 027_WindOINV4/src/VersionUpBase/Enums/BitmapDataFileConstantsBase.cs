namespace WindOINV4.VersionUpBase.Enums
{
    /// <summary>
    /// File names, extensions and colour values used when converting picture data.
    /// </summary>
    public static class BitmapDataFileConstantsBase
    {
        /// <summary>
        /// NV2 マスク処理する透過色（HG2G）
        /// </summary>
        /// <remarks>
        /// R:254 G:254 B:254（#FEFEFE）
        /// </remarks>
        public const string NV2_HG2G_TRANSPARENT_COLOR_STRING = "#00FEFEFE";

        /// <summary>
        /// NV2 マスク処理する透過色（HG4G/HG3G）
        /// </summary>
        /// <remarks>
        /// R:255 G:4 B:255（#FF04FF）
        /// </remarks>

        public const string NV2_HG4G3G_TRANSPARENT_COLOR_STRING = "#00FF04FF";

        // 透明色に対し、ビットマップデータの色フィールドで設定する値
        public const byte NV2_HG2G_TRANSPARENT_COLOR_FIX = 250;

        /// <summary>
        /// Extension constants here are upper case and include the leading dot, unlike those in
        /// FileExtensionConstantsBase.
        /// </summary>
        public const string NV2_DAT_FILE_EXTENSION = ".DAT";
        public const string NV2_PICTURE_DAT_FILE_NAME = "Picture.dat";

        /* Image or Parts manager ini file name */
        public const string PICTUREMANAGER_INI = "PICTUREMANAGER.INI";

        /* Public Constants – Parts Library data version number */
        public const uint PARTS_LIBRARY_DATA_HEADER = 0x02010000;

        /// <summary>
        /// Folder name keeps its trailing backslash so it can be joined by plain concatenation.
        /// </summary>
        public const string LIB_FOLDER_NAME = "LIB\\";
        public const byte STORE_TO_HG_INTERNAL_MEMORY = 0;

        public const string EXT_BMP = ".BMP";
        public const string EXT_JPG = ".JPG";
        public const string EXT_JPEG = ".JPEG";
        public const string EXT_SBP = ".SBP";
        public const string EXT_NMF = ".NMF";

        /// <summary>
        /// Picture kind codes start at 2; other values are not defined here.
        /// </summary>
        public const int PICTURE_KIND_BMP = 2;
        public const int PICTURE_KIND_JPEG = 3;
    }
}
