// Stand-in for the Obfuscator library that the project's encryption helper calls
// (WindLDR.Globals.HelperClasses.WNVEncryptionHelper). The library itself cannot be had; this
// one does the same jobs with the framework's AES under a key of its own: each decrypt undoes
// its encrypt, so data that this build writes it reads back. Data written by the library
// itself cannot be read with it. Only the members that the project calls are here.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obfuscator
{
    public class Obfuscator
    {
        private static readonly byte[] Key = new SHA256Managed().ComputeHash(Encoding.ASCII.GetBytes("WindLDR Obfuscator stand-in"));

        /// <summary>
        /// Encrypts the first length bytes of source into destination, which keeps the same
        /// length (AES in counter mode).
        /// </summary>
        public void apl_secret_code_encrypt(int length, byte[] source, ref byte[] destination)
        {
            ApplyKeyStream(length, source, ref destination);
        }

        /// <summary>
        /// Undoes apl_secret_code_encrypt.
        /// </summary>
        public void apl_secret_code_decrypt(int length, byte[] source, ref byte[] destination)
        {
            ApplyKeyStream(length, source, ref destination);
        }

        /// <summary>
        /// Encrypts the rest of input onto output: a random IV, then AES-CBC with PKCS7 padding.
        /// </summary>
        public void apl_aes_encrypt(Stream input, Stream output)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    CryptoStream crypto = new CryptoStream(output, encryptor, CryptoStreamMode.Write);
                    input.CopyTo(crypto);
                    crypto.FlushFinalBlock();
                }
            }
        }

        /// <summary>
        /// Undoes apl_aes_encrypt: reads the IV and decrypts the rest of input onto output.
        /// </summary>
        public void apl_aes_decrypt(Stream input, Stream output)
        {
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                if (input.Read(iv, 0, iv.Length) != iv.Length)
                {
                    throw new CryptographicException("The encrypted data is shorter than its IV.");
                }
                aes.Key = Key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    CryptoStream crypto = new CryptoStream(input, decryptor, CryptoStreamMode.Read);
                    crypto.CopyTo(output);
                }
            }
        }

        /// <summary>
        /// XORs source with an AES keystream (the encrypted block counter), so the same call
        /// encrypts and decrypts.
        /// </summary>
        private static void ApplyKeyStream(int length, byte[] source, ref byte[] destination)
        {
            if (destination == null || destination.Length < length)
            {
                destination = new byte[length];
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] counter = new byte[16];
                    byte[] block = new byte[16];
                    for (int offset = 0; offset < length; offset += 16)
                    {
                        Array.Copy(BitConverter.GetBytes((long)offset / 16), counter, 8);
                        encryptor.TransformBlock(counter, 0, 16, block, 0);
                        for (int i = 0; i < 16 && offset + i < length; i++)
                        {
                            destination[offset + i] = (byte)(source[offset + i] ^ block[i]);
                        }
                    }
                }
            }
        }
    }
}
