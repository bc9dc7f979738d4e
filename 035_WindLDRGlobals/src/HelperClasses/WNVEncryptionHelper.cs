/*
 * Uses one shared library instance to transform byte ranges in place, and to AES-encrypt or
 * decrypt whole buffers while leaving a leading prefix as it is. Encrypt and Decrypt copy the
 * chosen range into a scratch array, transform it, and copy the result back over the same range of
 * the caller's array. Decrypt2Stream decrypts a range in place and then wraps the whole array in a
 * memory stream. AESEncrypt and AESDecrypt copy the first N bytes to the output unchanged, then
 * pass the rest of the input stream to the library.
 */
using System.IO;
using Obfuscator;

namespace WindLDR.Globals.HelperClasses
{
    public static class WNVEncryptionHelper
    {
        /// <summary>
        /// Every method in this class shares this single instance.
        /// </summary>
        private static Obfuscator.Obfuscator obfuscator = new Obfuscator.Obfuscator();

        public static void Encrypt(ref byte[] data, int start, int length)
        {
            // A null or empty array, a negative start or a length under one returns silently; if
            // start plus length runs past the array's end, Array.Copy throws.
            if (length < 1 || start < 0 || data == null || data.Length < 1) return;
            byte[] temp = new byte[length];
            byte[] enctemp = new byte[length];

            System.Array.Copy(data, start, temp, 0, length);

            obfuscator.apl_secret_code_encrypt(temp.Length, temp, ref enctemp);

            // Writing back into the same range keeps the caller's original array, so the ref
            // parameter still points to it.
            System.Array.Copy(enctemp, 0, data, start, length);
        }

        public static void Decrypt(ref byte[] data, int start, int length)
        {
            if (length < 1 || start < 0 || data == null || data.Length < 1) return;
            byte[] temp = new byte[length];
            byte[] enctemp = new byte[length];

            System.Array.Copy(data, start, temp, 0, length);
            
            obfuscator.apl_secret_code_decrypt(temp.Length, temp, ref enctemp);

            System.Array.Copy(enctemp, 0, data, start, length);
        }

        public static void Decrypt2Stream(byte[] data, int start, int length, ref MemoryStream stream)
        {
            Decrypt(ref data, start, length);
            // The stream covers the full array, not only the decrypted range: start 4 and length 8
            // on a 20-byte array give a 20-byte stream whose first 4 and last 8 bytes were not
            // decrypted.
            stream = new MemoryStream(data);
            stream.Seek(0, SeekOrigin.Begin);
        }

        public static byte[] AESEncrypt(byte[] data, int encryptStartPosition)
        {
            byte[] outBuffer = null;
            using (MemoryStream outStream = new MemoryStream())
            {
                using (MemoryStream inStream = new MemoryStream(data))
                {
                    // With a start position of 16, the first 16 bytes go to the output unchanged
                    // and the input stream is left at offset 16 for the library call.
                    if (encryptStartPosition > 0)
                    {
                        byte[] temp = new byte[encryptStartPosition];
                        inStream.Read(temp, 0, temp.Length);
                        outStream.Write(temp, 0, temp.Length);
                    }
                    obfuscator.apl_aes_encrypt(inStream, outStream);
                    outBuffer = outStream.ToArray();
                }
            }
            return outBuffer;
        }

        public static byte[] AESDecrypt(byte[] data, int decryptStartPosition)
        {
            byte[] outBuffer = null;
            using (MemoryStream outStream = new MemoryStream())
            {
                using (MemoryStream inStream = new MemoryStream(data))
                {
                    if (decryptStartPosition > 0)
                    {
                        byte[] temp = new byte[decryptStartPosition];
                        inStream.Read(temp, 0, temp.Length);
                        outStream.Write(temp, 0, temp.Length);
                    }
                    obfuscator.apl_aes_decrypt(inStream, outStream);
                    outBuffer = outStream.ToArray();
                }
            }
            return outBuffer;
        }
    }
}
