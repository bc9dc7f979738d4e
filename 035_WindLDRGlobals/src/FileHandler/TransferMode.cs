namespace WindLDR.Globals.FileHandler
{
    /// <summary>
    /// Program transfer modes kept in the download and upload settings (an int there).
    /// The ONLYMNF modes send the program file's raw bytes (binary, 1, as the other protocols
    /// read the same setting); GENERALDATA is the general-data transfer of the base protocol.
    /// </summary>
    public class TransferMode
    {
        public const int GENERALDATA = 0;
        public const int ONLYMNF_DOWNLOAD = 1;
        public const int ONLYMNF_UPLOAD = 1;
    }
}
