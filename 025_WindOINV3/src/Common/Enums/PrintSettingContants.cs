/*
 * Holds compile-time constants for printing project settings. They cover XSLT template names and
 * folders, HTML fragments for page breaks and headers, and registry value names and defaults for
 * the Internet Explorer page setup. They also cover Word output settings and page sizes with
 * scaling factors. Several are format strings whose numbered placeholders are filled with
 * string.Format, and others are path pieces that are joined together to build full paths.
 */
namespace WindOINV3.Common.Enums
{
    public class PrintSettingContants
    {
        #region Const For Header/Footer
        /// <summary>
        /// Includes a trailing space, so text appended directly after it is already spaced off.
        /// </summary>
        public const string SEPARATOR = "- ";
        #endregion

        #region Const For ScreenPrint
        public const char PADDING_CHAR = ' ';
        #endregion

        #region Const For Print Job
        /// <summary>
        /// Both axes use the same resolution, so scaling width by DPIX and height by DPIY keeps the
        /// aspect ratio.
        /// </summary>
        public const int DPIX = 90;
        public const int DPIY = 90;       //Print use dpix and  dpiy              
        /// <summary>
        /// 25.4 is millimetres per inch, so a millimetre length times DPIX / RATE gives dots, e.g.
        /// the A4 width 210 × 90 / 25.4 ≈ 744.
        /// </summary>
        public const double RATE = 25.4;    //Inch coefficient
        /// <summary>
        /// As a fraction of the 744-dot A4 width, 0.85 leaves about 632 dots.
        /// </summary>
        public const double PRINT_RANGE = 0.85;//Here choose 85% to print, you can For example to print 95% please revise
        public const int MARGIN_WIDTH = 30;
        /// <summary>
        /// A4 size in millimetres, 210 wide by 297 high, the unit that RATE relates to inches.
        /// </summary>
        public const int PAPER_A4_WIDTH = 210;
        public const int PAPER_A4_HEIGHT = 297;
        public const string SCREEN_FILE_NAME = "_01";
        /// <summary>
        /// Relative folder ending in a backslash, so a file name can be appended to it directly.
        /// </summary>
        public const string SCREEN_TEPM_PATH = "SCREEN\\";
        public const string HTML_TEMP_FILE = "temp.html";
        public const string PRINT_XSLT_SUFFIX = ".xslt";
        /// <summary>
        /// Starts and ends with a backslash, so it goes after a base directory that has no trailing
        /// separator. A template name and PRINT_XSLT_SUFFIX then follow, e.g.
        /// configurationData\PrintXSLT\CoverStyle.xslt.
        /// </summary>
        public const string XSLT_FOLDER_PATH = "\\configurationData\\PrintXSLT\\";
        public const string HTML_HEADER_FILE = "PrintPageFrame.html";

        /// <summary>
        /// print template path constants
        /// </summary>
        public const string XSLT_COVER_FILE = "CoverStyle";
        /// <summary>
        /// None of these template names has an extension; PRINT_XSLT_SUFFIX must be added to get
        /// the file name.
        /// </summary>
        public const string XSLT_PROJECTSETTING_FILE = "ProjectSettingStyle";
        public const string XSLT_ALARMLOGSETTING_FILE = "AlarmLogSettingStyle";
        public const string XSLT_DATALOGSETTING_FILE = "DataLogSettingStyle";
        public const string XSLT_FILEOPERATIONLOGDATA_FILE = "FileOperationLogDataStyle";
        public const string XSLT_DATACOPYSETTING_FILE = "DataCopySettingStyle";
        public const string XSLT_PREVENTIVE_MAINTENANCE_FILE = "PreventiveMaintenanceStyle";
        public const string XSLT_EMAILSETTING_FILE = "EmailSettingStyle";
        public const string XSLT_SNSSETTING_FILE = "SNSSettingStyle";
        public const string XSLT_FILETRANSFER_FILE = "FileTransferStyle";
        public const string XSLT_FTPSERVERMANAGER_FILE = "FTPServerManagerStyle";
        public const string XSLT_RECIPESETTING_FILE = "RecipeSettingStyle";
        public const string XSLT_GLOBALSCRIPTSETTING_FILE = "GlobalScriptSettingStyle";
        public const string XSLT_SCRIPTMANAGER_FILE = "ScriptManagerStyle";
        public const string XSLT_SOUNDSETTINGS_FILE = "SoundSettingsStyle";
        public const string XSLT_MULTIMEDIASETTINGS_FILE = "MultimediaSettingsStyle";
        public const string XSLT_USER_ACCOUNTSETTING_FILE = "UserAccountSettingStyle";
        public const string XSLT_SECURITYSETTING_FILE = "SecuritySettingStyle";
        public const string XSLT_TEXTMANAGER_FILE = "TextManagerStyle";
        public const string XSLT_TAGEDITOR_FILE = "TagEditorStyle";
        public const string XSLT_SCREENSETTING_FILE = "ScreenSettingStyle";

        /// <summary>
        /// Use word print to print cover
        /// </summary>
        public const string XSLT_COVER_WORD_FILE = "CoverStyle_Word";
        public const string HTML_BODY_ENDTAG = "</body>";
        /// <summary>
        /// "?&gt;" closes an XML declaration or processing instruction such as the opening &lt;?xml
        /// ... ?&gt; line.
        /// </summary>
        public const string HTML_XML_ENDTAG = "?>";
        /// <summary>
        /// Filter text in the description|pattern form that file dialogs take; WORD_EXTENSION is
        /// the matching extension with its leading dot.
        /// </summary>
        public const string WORD_TYPE = "Word file|*.docx";
        public const string WORD_EXTENSION = ".docx";
        /// <summary>
        /// 30000, read as milliseconds the way .NET thread waits take them, is 30 seconds.
        /// </summary>
        public const int THREAD_WAIT_TIME = 30000;
        #endregion

        #region Const For SingleProperty Print
        /// <summary>
        /// A bare ampersand; removing every &amp; turns a label such as "&amp;Open" into "Open".
        /// </summary>
        public const string SHORTCUT_KEY_ENG = "&";//Is delete shortcut(eng)
        /// <summary>
        /// After C# unescaping, the pattern is \(&amp;.*\), a parenthesised part that begins with
        /// &amp;, such as (&amp;O) in "Open(&amp;O)". The .* is greedy, so in "A(&amp;B) C(D)" the
        /// match runs to the last closing parenthesis and takes "(&amp;B) C(D)", leaving "A".
        /// </summary>
        public const string SHORTCUT_KEY_JAP = "\\(&.*\\)";//Is delete shortcut(jap)
        /// <summary>
        /// Unicode glyphs for checked and unchecked radio buttons and check boxes; they appear only
        /// in a font that contains these characters.
        /// </summary>
        public const string RADIO_CHECK = "⦿";//Radio
        public const string RADIO_UNCHECK = "❍";
        public const string CHECKBOX_CHECK = "☑";//Checkbox.
        public const string CHECKBOX_UNCHECK = "☐";
        #endregion

        #region Const For HtmlPrint
        /// <summary>
        /// Registry subkey path whose named values below hold the Internet Explorer page setup:
        /// header, footer, the four margins, background printing and shrink-to-fit.
        /// </summary>
        public const string REGEDIT_KEY = "Software\\Microsoft\\Internet Explorer\\PageSetup";
        public const string REGEDIT_FOOTER = "footer";
        public const string REGEDIT_HEADER = "header";
        public const string REGEDIT_MARBOTTOM = "margin_bottom";
        public const string REGEDIT_MARLEFT = "margin_left";
        public const string REGEDIT_MARRIGHT = "margin_right";
        public const string REGEDIT_MARTOP = "margin_top";
        public const string REGEDIT_BACKGROUND = "Print_Background";
        public const string REGEDIT_SHRINKFIT = "Shrink_To_Fit";
        /// <summary>
        /// Default strings paired with the value names above. The margins are in inches, and 0.7874
        /// × 25.4 ≈ 20 mm. The footer default is the empty string.
        /// </summary>
        public const string REGEDIT_FOOTER_DEFAULT = "";
        public const string REGEDIT_HEADER_DEFAULT = "&b&d";
        public const string REGEDIT_MARBOTTOM_DEFAULT = "0.7874";
        public const string REGEDIT_MARLEFT_DEFAULT = "0.7874";
        public const string REGEDIT_MARRIGHT_DEFAULT = "0.7874";
        public const string REGEDIT_MARTOP_DEFAULT = "0.7874";
        public const string REGEDIT_BACKGROUND_DEFAULT = "yes";
        public const string REGEDIT_SHRINKFIT_DEFAULT = "no";
        #endregion

        #region Const for Page break
        /// <summary>
        /// The label of word page break
        /// </summary>
        public const string WORD_PAGE_BREAK = "<br class=\"PageNext\"/>";
        /// <summary>
        /// The label of the general page
        /// </summary>
        public const string PRINT_PAGE_BREAK = "<div style=\"page-break-after:always;\">";
        /// <summary>
        /// The skin of the cover page break again, cabinet
        /// </summary>
        public const string PRINT_COVER_PAGE_BREAK = "<div style=\"height:100%; page-break-after:always;\">";
        /// <summary>
        /// In word print, add virtual section,Causing content is not split
        /// </summary>
        public const string PRINT_WORD_SECTION_BREAK = "AddSectionForWordPrint-2017";
        /// <summary>
        /// Label for the section start
        /// </summary>
        public const string HTML_DIV_START = "<div>";
        /// <summary>
        /// Label for the section end
        /// </summary>
        public const string HTML_DIV_END = "</div>";
        #endregion

        #region Const For Word Header/Footer
        /// <summary>
        /// In .NET custom formats "/" is the culture date separator, not a literal slash, so the
        /// output can show another separator unless an invariant culture is used.
        /// </summary>
        public const string WORD_HEADER_DATE_FORMAT = "yyyy/MM/dd";
        /// <summary>
        /// Point size is a float; the bold flag is an int, where 0 reads as false.
        /// </summary>
        public const float WORD_HEADER_FONT_SIZE = (float)10;
        public const int WORD_HEADER_FONT_BOLD = 0;
        #endregion

        #region Const For Html Header/Footer
        /// <summary>
        /// Opens a bold red span; each use needs a matching HTML_SPAN_END.
        /// </summary>
        public const string HTML_SPAN_START = @"<span style='font-weight:bold;color:red'>";
        public const string HTML_SPAN_END = "</span>";
        /// <summary>
        /// {0} takes a font family and {1} a size in points, e.g. "monospace" and 10 give &lt;span
        /// style='font-family:monospace;font-size:10pt'&gt;. Close it with HTML_SPAN_END.
        /// </summary>
        public const string HTML_SCRIPT_SPAN_START = @"<span style='font-family:{0};font-size:{1}pt'>";
        #endregion

        #region Const For Html Script
        /// <summary>
        /// Each raw angle bracket is paired with its HTML entity, so that script text shows as
        /// text: "a&lt;b" becomes "a&amp;lt;b".
        /// </summary>
        public const string LESS_TAG = "<";
        public const string HTML_LESS_TAG = "&lt;";
        public const string GREATER_TAG = ">";
        public const string HTML_GREATER_TAG = "&gt;";
        #endregion

        /// <summary>
        /// Process name without the .exe extension, the form that Process.GetProcessesByName
        /// matches.
        /// </summary>
        public const string WORD_PROCESS = @"WINWORD";

        #region Const For DataTable
        public const string SUBHOST_PROTOCOL_NAME1 = "MicroSmart";

        public const string SUBHOST_PROTOCOL_NAME2 = "Modbus RTU Master";

        public const string BIT = "B";

        public const string WORD = "W";

        public const string BWORD = "BWord";
        
        public const string DWORD = "DWord";

        /// <summary>
        /// Port names carry the interface in parentheses as part of the exact string.
        /// </summary>
        public const string SERIAL1Name = "SERIAL1(RS232C)";
        public const string COM232Name = "COM2(RS232C)";
        #endregion

        /// <summary>
        /// Cover template html element format
        /// </summary>
        public const string COVER_TR_ID = "id=\"{0}\"";
        /// <summary>
        /// Attribute format strings for cover rows: the id format takes an id such as
        /// COVER_DATE_ID, and the height format takes a pixel count.
        /// </summary>
        public const string COVER_TR_HEIGHT = "style=\"height:{0}px\"";
        public const string COVER_DATE_ID = "dateinfo";
        public const string COVER_TITLE_ID = "titleinfo";
        public const string COVER_COMM_ID = "cominfo";
        /// <summary>
        /// The three fractions add up to 1.0 (0.25 + 0.25 + 0.50), so splitting 800 px by them
        /// gives rows of 200, 200 and 400 px.
        /// </summary>
        public const double COVER_DATE_HEIGHT = 0.25;
        public const double COVER_TITLE_HEIGHT = 0.25;
        public const double COVER_COMM_HEIGHT = 0.50;

        /// <summary>
        /// Word version
        /// </summary>
        public const string WORD_APPLICATION = "Word.Application";
        /// <summary>
        /// Name of the Version property of the Word.Application COM object; WORD_VERSION_2010 is a
        /// numeric threshold in double form.
        /// </summary>
        public const string WORD_VERSION_NAME = "Version";
        public const double WORD_VERSION_2010 = 14;

        public const int COVER_PAGE_INDEX = 0;
        public const int PROJECTSETTING_PAGE_INDEX = 1;
        public const int SCREEN_PAGE_INDEX_BASIC = 16;
        public const int MAX_OUTPUT_TEXT_GROUP_NUMBER = 6;
        public const int TEXTMANAGER_INDEX_BASIC = 14;
        /// <summary>
        /// Single-character strings rather than chars, so they work directly with string overloads
        /// such as Replace or Contains.
        /// </summary>
        public const string SCREEN_PAGE_IMG_ART_POINT = ".";
        public const string SCREEN_PAGE_IMG_ART_QUESTION = "?";
    }
}
