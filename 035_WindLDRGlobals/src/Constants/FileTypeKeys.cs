/*
 * String keys naming file types. Each value repeats its constant's name, so two keys can clash
 * only if two constants share a name, which C# rejects. Most keys mirror a filter in
 * FileTypeFilter by name, such as FILE_TYPE_WEBPAGES and WebPages.
 */
namespace WindLDR.Globals.Constants
{
    public class FileTypeKeys
    {
        #region Constants

        public const string FILE_TYPE_WNV3PROJECT = "FILE_TYPE_WNV3PROJECT";
        public const string FILE_TYPE_WNV3PROJECT_OLD = "FILE_TYPE_WNV3PROJECT_OLD";
        public const string FILE_TYPE_WNV2PROJECT = "FILE_TYPE_WNV2PROJECT";
        public const string FILE_TYPE_WNV2PROJECT_ALL = "FILE_TYPE_WNV2PROJECT_ALL";
        public const string FILE_TYPE_WINDLDRPROJECT = "FILE_TYPE_WINDLDRPROJECT";
        public const string FILE_TYPE_LADDER = "FILE_TYPE_LADDER";
        public const string FILE_TYPE_COD = "FILE_TYPE_COD";
        public const string FILE_TYPE_DOWNLOADER = "FILE_TYPE_DOWNLOADER";

        public const string FILE_TYPE_ALL_WINDLDRFILES = "FILE_TYPE_ALL_WINDLDRFILES";

        public const string FILE_TYPE_WEBPAGES = "FILE_TYPE_WEBPAGES";
        public const string FILE_TYPE_WEBARCHIVES = "FILE_TYPE_WEBARCHIVES";
        public const string FILE_TYPE_TEXTFILES = "FILE_TYPE_TEXTFILES";
        public const string FILE_TYPE_XMLFILES = "FILE_TYPE_XMLFILES";
        public const string FILE_TYPE_STYLESHEETS = "FILE_TYPE_STYLESHEETS";
        public const string FILE_TYPE_INCLUDEFILES = "FILE_TYPE_INCLUDEFILES";
        public const string FILE_TYPE_JSCRIPT = "FILE_TYPE_JSCRIPT";
        public const string FILE_TYPE_IMAGEFILES = "FILE_TYPE_IMAGEFILES";
        /// <summary>
        /// The only key without the FILE_TYPE_ prefix, so a StartsWith("FILE_TYPE_") test misses
        /// it.
        /// </summary>
        public const string ALL_FILES = "ALL_FILES";

        public const string FILE_TYPE_SCRIPT = "FILE_TYPE_SCRIPT";
        #endregion

    }
}
