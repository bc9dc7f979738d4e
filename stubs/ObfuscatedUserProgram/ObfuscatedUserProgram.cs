// Stand-in for the user program obfuscation of downloader files (the form in which some
// controllers take a protected program). That form is the controller's own and is laid down
// nowhere in this project, so it is not rebuilt here: this stand-in takes no program as
// needing it and converts nothing, and the downloader files are written and read in their plain
// layout. Only the members that MainController.SaveDownloaderFile / OpenDownloaderFile call.
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.ObfuscatedUserProgram
{
    public static class ObfuscatedUserProgram
    {
        public static bool NeedsObfuscatedDownloadFiles(byte[] programData, EnumPLCTypes plcType)
        {
            return false;
        }

        public static bool NeedsCMTFile(EnumPLCTypes plcType)
        {
            return false;
        }

        public static bool ConvertToObfuscatedDownloadFiles(EnumPLCTypes plcType, ref byte[] programData, ref byte[] commentData)
        {
            return false;
        }

        public static bool IsSupportedObfuscatedForZLD(ushort fileVersion, ushort systemVersion)
        {
            return false;
        }

        public static bool NeedsUnObfuscatedUploadFiles(byte[] programData, out EnumPLCTypes plcType)
        {
            plcType = EnumPLCTypes.Undefined;
            return false;
        }

        public static bool ConvertToUnObfuscatedUploadFiles(EnumPLCTypes plcType, ref byte[] programData, ref byte[] commentData)
        {
            return false;
        }
    }
}
