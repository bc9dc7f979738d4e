/*
 * Filter strings in file-dialog form, each pairing display text with its patterns. Text and
 * pattern are separated by '|', and several patterns in one pattern part are separated by ';'.
 * Further pairs follow after another '|'. Single filters stand alone. The combined ones
 * (NV4_CONTAINS_OLD_VERSIONS, NV4_CONTAINS_NV2NV3_VERSIONS, All, AllCustomHtmlFiles) repeat the
 * text of the single filters rather than reference them.
 */
namespace WindLDR.Globals.Constants
{
    public class FileTypeFilter
    {
        #region Constants
        public const string NFT = "WindO/I-NV3 Project (*.nft) | *.nft";
        public const string NV2PROJECT = "WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g";
        public const string ALLNV2PROJECT = "WindO/I-NV2 Project (*.n2g; *.n3g, *.n1f, *.n2f, *.n3f, *.n4f, *.n2s) | " +
                                            "*.n2g;*.n3g;*.n1f;*.n2f;*.n3f;*.n4f;*.n2s";
         /// <summary>
         /// Two pairs and four segments: the NFT and NV2PROJECT strings joined by '|'. Editing
         /// either single filter leaves this copy unchanged.
         /// </summary>
         public const string NV4_CONTAINS_OLD_VERSIONS = "WindO/I-NV3 Project (*.nft) | *.nft|" +
                                                  "WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g";
        /// <summary>
        /// Each entry has a pattern segment of its own; keep the segment count even when
        /// editing this string.
        /// </summary>
        public const string NV4_CONTAINS_NV2NV3_VERSIONS = "WindO/I-NV4 Project (*.pn4)|*.pn4|" +
                                                           "WindO/I-NV2 Project (*.n2g; *.n3g) | *.n2g;*.n3g|" +
                                                           "WindO/I-NV3 Project (*.nft) | *.nft";

        /// <summary>
        /// Three patterns in one pair, so a single choice shows project, ladder and code files
        /// together.
        /// </summary>
        public const string AllWindLDRFiles = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod";
        public const string WindLDRProject = "WindLDR Project File (*.pjw)|*.pjw";
        public const string LadderDiagram = "Ladder Diagram (*.ldr)|*.LDR";
        public const string CodeFile = "Code File (*.cod)|*.COD";
        public const string DownloaderProject = "Downloader Project (*.zld)|*.zld";

        /// <summary>
        /// Repeats AllWindLDRFiles, WindLDRProject, LadderDiagram and CodeFile joined by '|',
        /// giving four pairs and eight segments. A change to one of those constants must be made
        /// here as well.
        /// </summary>
        public const string All = "All WindLDR Files (*.pjw; *.ldr; *.cod) | *.pjw;*.ldr;*.cod|" +
                                  "WindLDR Project File (*.pjw)|*.pjw|" +
                                  "Ladder Diagram (*.ldr)|*.LDR|" +
                                  "Code File (*.cod)|*.COD";


        public const string WebPages = "Web Pages (*.html; *.htm) | *.html;*.htm";
        public const string WebArchives = "Web Archives (*.mht) | *.mht";
        public const string TextFiles = "Text Files (*.txt) | *.txt";
        public const string XMLFiles = "XML Files (*.xml) | *.xml";
        public const string StyleSheetFiles = "Style Sheet Files (*.css) | *.css";
        public const string IncludeFiles = "Include Files (*.inc) | *.inc";
        public const string JScriptFiles = "JScript Files (*.js) | *.js";
        public const string ImageFiles = "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff";
        public const string AllFiles = "All Files(*.*) | *.*";

        /// <summary>
        /// Nine pairs copied from WebPages through AllFiles in the same order. Keep these copies in
        /// step when editing a single filter.
        /// </summary>
        public const string AllCustomHtmlFiles = "Web Pages (*.html; *.htm) | *.html;*.htm|" +
                                                "Web Archives (*.mht) | *.mht|" +
                                                "Text Files (*.txt) | *.txt|" +
                                                "XML Files (*.xml) | *.xml|" +
                                                "Style Sheet Files (*.css) | *.css|" +
                                                "Include Files (*.inc) | *.inc|" +
                                                "JScript Files (*.js) | *.js|" +
                                                "Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff|" +
                                                "All Files(*.*) | *.*";

        public const string ScriptFileFilter = "Script file (*.sip) | *.sip";
        #endregion

    }
}
