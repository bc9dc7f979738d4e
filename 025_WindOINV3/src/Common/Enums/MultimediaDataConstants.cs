using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains all the constants used by the MultimediaData class.
    /// </summary>
    public class MultimediaDataConstants
    {
        //Changed as a part of Multimedia Enhancement
        public const int WNV_MAX_MOVIE_FILE = 64;
        public const string MLIB_FOLDER = "MLIB";
        public const string MLIB_FILE_NAME = "movie.lst";
        /// <summary>
        /// Movie files are looked for in this folder on drive A; the same root is kept in
        /// DiskHeader and DiskName.
        /// </summary>
        public const string MOVIE_FILE_PATH = @"A:\HGDATA01\MOVIE\";
        public const string MOVIE_FILE_TYPE_MP4 = ".mp4";
        public const string MOVIE_FILE_TYPE_AVI = ".avi";
        public const int RecTimeBefore = 15;
        public const int RecTimeAfter = 15;
        public const int MinTimeBeforeAfter = 1;
        /// <summary>
        /// Matches a backslash with any whitespace on either side, so that paths can be normalized
        /// to single separators.
        /// </summary>
        public const string RegexForFilePath = @"\s*\\\s*";
        public const string FolderBreak = @"\";
        public const string DiskHeader = @"A:\";
        public const string DoublePath = @"\\";
        public const string DiskName = "A:";
    }
}
