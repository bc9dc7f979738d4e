using System.Drawing;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains constants defined for PictureManager.
    /// </summary>
    public class PictureManagerConstants
    {
        // Transparent color of a bitmap
        public static Color BitmapTranspantColor = Color.FromArgb(255, 255, 4, 255);

        // This color is used to find whether the bitmap is constructed by V-Object or PictureManager.
        public static Color BitmapPurpleColor = Color.FromArgb(255, 255, 4, 255);

        // Char Comma.
        public const char COMMA = ',';

        // Extension Seperator.
        public const string EXTENSION_SEPERATIOR = ".";
        // The all files are specified wile selecting a bitmap, the extension is asked with suffix commands
        public const string ALL_FILES = "*.*";
        public const string EXT_BMP = ".BMP";
        public const string EXT_JPG = ".JPG";
        public const string EXT_JPEG = ".JPEG";
        public const string EXT_WMF = ".WMF";
        public const string EXT_ICO = ".ICO";
        /// <summary>
        /// Every extension here is uppercase except .png; comparisons must ignore case to match it.
        /// </summary>
        public const string EXT_PNG = ".png";

        // Specifies the temporary file name for index into which the image TitleIndex has to be written
        public const string TEMPORARYINDEXFILENAME = "indextmp.tmp";
        // Specifies the temporary file name for index into which the image of the header has to be written
        public const string TEMPORARYIDATAFILENAME = "datatemp.tmp";
        // Specifies the temporary file name for index into which the nmf image of the header has to be written
        public const string TEMPORARYNMFDATAFILENAME = "nmftempdata.tmp";
        // Specifies the temporary file name for outpu the image to be converted into User friendly format ie. .sbp file;
        public const string TEMPORARYICOMPRESSEDFILENAME = "TempCompressed.sbp";
        public const string TEMPORARYIDECOMPRESSEDFILENAME = "TempDeCompressed.sbp";

        /// <summary>
        /// The compressed and uncompressed flags are both zero, so testing against either one
        /// cannot tell the two states apart.
        /// </summary>
        public const int PICTURE_COMPRESSED = 0x00;
        public const int PICTURE_UNCOMPRESSED = 0x00;

        // Specifies the Picture Type as NMF. This is used to derive appropriate conversion function as Windows DIB Format-NMF-HMI
        public const int PICTURE_KIND_NMF = 1;
        // Specifies the Picture Type as SBP. This is used to derive appropriate conversion function as Windows DIB Format-NMF-HMI
        public const int PICTURE_KIND_SBP = 0;

        // SIGNITURE that tells the file is a PIctureManager File specific to Win32
        // (305419896dec = 0x12345678)
        public const uint SIGNATURE = 0x12345678;
        public const short FILEID_B2F = 0x09;
        public const short FILEID_B2F_FOR_V = 0x29;
        public const int PICTURE_KIND_BMP = 2;
        public const int PICTURE_KIND_JPEG = 3;
        public const short FILE_REVISION_NO = 0x00;
        public const int CF_FILE = 0;
        public const int CF_CARD = 1;

        public const string LIB_FOLDER_NAME = "LIB\\";
        public const string LIB_FOLDER = "LIB";

        public const uint TRANSPARENT_COLOR = 0xFA000000; // TransparentColor
        
        // Every row of data in the file needs to align by 4 bytes
        public const int BYTE_ALIGNMENT = 4;

        // Default Categeory
        public const string NEWCATEGORY = "NewCategory";

        // Picture library name
        public const string PICLIB = "Pic_Lib";
        /// <summary>
        /// 1078 is 14 + 40 + 256 * 4, the size of a BMP file header, info header and 256-entry
        /// palette, so this is where pixel data begins in an 8-bit bitmap.
        /// </summary>
        public const int COLORDATAOFFSET = 1078;

        public const string FILTER_BMP = " (*.bmp)|*.bmp";
        /// <summary>
        /// The text before the '|' is the label shown in the dialog and the text after it is the
        /// semicolon-separated list of patterns.
        /// </summary>
        public const string IMPORT_FILTER = " (*.BMP, *.JPG, *.JPEG, *.WMF, *.ICO, *.NMF)|*.BMP;*.JPG;*.JPEG;*.WMF;*.ICO;*.NMF";
        public const string FILTER_NMF = " (*.nmf)|*.nmf";
        
        // Define .bmp as the Def Extn
        public const string DEF_EXT = "bmp";

        /// <summary>
        /// Each list holds 16 three-digit color indexes separated by commas, to be split on COMMA.
        /// </summary>
        public const string THEME_COLORS = "000,006,019,021,023,025,027,029,255,012,020,022,024,026,028,030";
        public const string MONO_COLORS = "000,255,001,002,003,004,005,006,007,008,009,010,011,012,013,014";
        public const string SPECIAL_COLORS = "None,TMC,Transparency";
        public const string NONE_COLOR_NAME = "0";       // Enhancement Eye dropper tool Step 6

        // Np.10 - Modified while implementing Common Picture Manager Class
        public const string TEMP_IMAGE_FILE = "TempImageFile.txt";

        public const string EXT_SBP = ".SBP";
        public const string EXT_NMF = ".NMF";

        public const byte STORE_TO_HG_INTERNAL_MEMORY = 0x00;
        public const byte STORE_TO_SD_CARD_INSERTED_HG = 0x01;

        // This constant is used to set the normal size of the picture which is inserted into LIB folder.
        public const int THUMBNAIL_MAX_WIDTH = 100;
        public const int THUMBNAIL_MAX_HEIGHT = 100;

        // /* If the first characters of file name is "_%", then file name was considered for picture number.*/
        public const string INVALID_PREFIX = "_%";

        // Maximum length of a picture name.
        public const int MAXLENGTH_OF_PICTURE_NAME = 115;

        /// <summary>
        /// 65535 is the largest value an unsigned 16-bit number can hold.
        /// </summary>
        public const int MAXIMUM_OF_PICTURE_COUNT = 65535;  //FA-304587 -> 2048 changed to 65535

        public const string DEFAULT_PICTURE_NAME = "Picture";   //New Constants Added for Default picture 

        public const string DEFAULT_PICTURE_TYPE = ".PNG";
    }
}
