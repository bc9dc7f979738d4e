using WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV4.CommunicationUtility
{
    /// <summary>
    /// The MD5 checksum the Linux-series panel checks a received archive with: sent as the
    /// archive's name plus ".md5", holding the lower-case hex digest of the file.
    /// </summary>
    public static class MD5Creator
    {
        public static string GetMD5StringByFile(string filePath)
        {
            return WNVHelperFunction.GetFileHashCode(filePath).ToLowerInvariant();
        }
    }
}
