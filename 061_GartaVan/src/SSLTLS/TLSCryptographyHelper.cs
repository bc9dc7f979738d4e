using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace GartaVan.SSLTLS
{
    /// <summary>
    /// Conversions of the TLS keys and certificates that the MQTT settings store.
    /// </summary>
    public static class TLSCryptographyHelper
    {
        private static readonly Regex PemBlock = new Regex("-----BEGIN ([A-Z ]*PRIVATE KEY)-----(.*?)-----END \\1-----", RegexOptions.Singleline);

        /// <summary>
        /// Reads an RSA private key file, PEM (PKCS#1 "RSA PRIVATE KEY" or PKCS#8 "PRIVATE KEY")
        /// or DER, and gives the key's DER bytes. A key whose modulus is longer than maxKeyBits
        /// is refused.
        /// </summary>
        public static EnumDERConvertErrorType ConvertToDERForPrivateKeyFile(string filename, out byte[] derBytes, int maxKeyBits)
        {
            derBytes = null;
            byte[] file;
            try
            {
                file = File.ReadAllBytes(filename);
            }
            catch (Exception)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }

            byte[] der = file;
            Match pem = PemBlock.Match(Encoding.ASCII.GetString(file));
            if (pem.Success)
            {
                try
                {
                    der = Convert.FromBase64String(Regex.Replace(pem.Groups[2].Value, "\\s", string.Empty));
                }
                catch (FormatException)
                {
                    return EnumDERConvertErrorType.FileFormatErr;
                }
            }

            int bits = GetModulusBits(der);
            if (bits <= 0)
            {
                return EnumDERConvertErrorType.FileFormatErr;
            }
            if (bits > maxKeyBits)
            {
                return EnumDERConvertErrorType.PrivateKeySizeOver;
            }
            derBytes = der;
            return EnumDERConvertErrorType.NoError;
        }

        /// <summary>
        /// The bit length of the RSA modulus in a PKCS#1 or PKCS#8 private key; 0 when the bytes
        /// are no such key.
        /// </summary>
        private static int GetModulusBits(byte[] der)
        {
            int pos = 0;
            int end;
            if (!ReadHeader(der, ref pos, 0x30, out end))
            {
                return 0;
            }
            int versionEnd;
            if (!ReadHeader(der, ref pos, 0x02, out versionEnd))
            {
                return 0;
            }
            pos = versionEnd;
            if (pos < der.Length && der[pos] == 0x30)
            {
                // PKCS#8: the algorithm identifier, then the PKCS#1 key in an octet string.
                int algorithmEnd;
                int keyEnd;
                if (!ReadHeader(der, ref pos, 0x30, out algorithmEnd))
                {
                    return 0;
                }
                pos = algorithmEnd;
                if (!ReadHeader(der, ref pos, 0x04, out keyEnd))
                {
                    return 0;
                }
                byte[] inner = new byte[keyEnd - pos];
                Array.Copy(der, pos, inner, 0, inner.Length);
                return GetModulusBits(inner);
            }
            int modulusEnd;
            if (!ReadHeader(der, ref pos, 0x02, out modulusEnd))
            {
                return 0;
            }
            while (pos < modulusEnd && der[pos] == 0)
            {
                pos++;
            }
            if (pos >= modulusEnd)
            {
                return 0;
            }
            int bits = (modulusEnd - pos - 1) * 8;
            for (int top = der[pos]; top != 0; top >>= 1)
            {
                bits++;
            }
            return bits;
        }

        /// <summary>
        /// Reads the tag and length of an ASN.1 element at pos; pos then points at its contents,
        /// which end at end.
        /// </summary>
        private static bool ReadHeader(byte[] der, ref int pos, byte tag, out int end)
        {
            end = 0;
            if (pos + 2 > der.Length || der[pos] != tag)
            {
                return false;
            }
            pos++;
            int length = der[pos++];
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7F;
                if (count == 0 || count > 4 || pos + count > der.Length)
                {
                    return false;
                }
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | der[pos++];
                }
            }
            end = pos + length;
            return length >= 0 && end <= der.Length;
        }
    }
}
