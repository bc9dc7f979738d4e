/*
 * File-name extensions, each with its leading dot, so "Main" + LadderFile gives "Main.ldr". Most
 * are lower case, but the four listing extensions are upper case. The project extensions near the
 * end match the patterns in FileTypeFilter's project filters.
 */
namespace WindLDR.Globals.Constants
{
    public class Extensions
    {
        #region Constants
        public const string DownloaderFile = ".zld";
        public const string ProjectFile = ".pjw";
        public const string LadderFile = ".ldr";
        public const string SymbolFile = ".sym";
        public const string TagFile = ".tag";
        public const string BookMarkFile = ".bmk";
        public const string PrinterSettingsFile = ".xml";
        public const string CustomMonitorFile = ".cus";
        public const string OperandDataListFile = ".obu";
        public const string CodeFile = ".cod";
        public const string CommentFile = ".cmt";
        public const string CustomMonitorExported = ".csv";
        public const string ExpansionDataRegister = ".exd";
        public const string ApplicationHandleFile = ".hwnd";
        public const string FunctionalBlockFile = ".fbd";
        public const string FASListing = ".FAS";
        public const string CrossReferenceListing = ".XRF";
        /// <summary>
        /// Differs from TagFile only in case. A case-insensitive comparison, as Windows file names
        /// use, treats .TAG and .tag as one extension.
        /// </summary>
        public const string TagNamesListing = ".TAG";
        public const string ExpansionDataRegisterListing = ".DRS";
        public const string ReplacedDevicesFile = ".rpl";
        public const string PrintImagefile = ".jpeg";
        public const string SubroutineFile = ".sub";
        public const string TextFile = ".txt";
        public const string ScriptFileExtension = ".sip";
        public const string PN4 = ".pn4";
        public const string N2G = ".n2g";
        public const string N3G = ".n3g";
        public const string N1F = ".n1f";
        public const string N2F = ".n2f";
        public const string N3F = ".n3f";
        public const string N4F = ".n4f";
        public const string N2S = ".n2s";
        public const string NFT = ".nft";
        public const string PAGE = ".page";
        #endregion
    }
}
