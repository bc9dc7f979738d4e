using System.IO;
using System.Security.Cryptography;
using System.Text;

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
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                StringBuilder digest = new StringBuilder();
                foreach (byte value in md5.ComputeHash(stream))
                {
                    digest.Append(value.ToString("x2"));
                }
                return digest.ToString();
            }
        }
    }
}
