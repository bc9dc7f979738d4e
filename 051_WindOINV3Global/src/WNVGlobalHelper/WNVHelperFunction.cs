using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindOINV3.GlobalLibrary.WNVGlobalHelper
{
    /// <summary>
    /// Shared state and small helpers of the panel (WindO/I-NV) editor: the ghost lines drawn while
    /// a shape is dragged, the caches used while a project loads, font size conversions, text
    /// filters of the dialogs and the number conversions of the monitor.
    /// </summary>
    public static class WNVHelperFunction
    {
        /// <summary>Screen resolution the font heights are computed for (points to pixels).</summary>
        private const int LogPixelsY = 96;

        private static Dictionary<Tuple<string, string>, short> validateDeviceAddressMap;
        private static Dictionary<Tuple<string, string>, string> validateDeviceAddressDispMap;
        private static Dictionary<string, TCE.ICore.Interfaces.IDevice> savedDeviceCDCInUsedDeviceListMap;
        private static readonly Dictionary<LOADING_BITMAP_STRUCT, Bitmap> loadingBitmapDic = new Dictionary<LOADING_BITMAP_STRUCT, Bitmap>();

        /// <summary>Lines of the ghost (outline) drawn while objects are moved or resized.</summary>
        public static List<Point[]> GhostLines = new List<Point[]>();

        /// <summary>True while the ghost lines are drawn instead of the objects.</summary>
        public static bool IfDrawGhost;

        /// <summary>True while the ghost of a group is drawn; GroupRectangle then holds its bounds.</summary>
        public static bool IsGroupedObject;

        /// <summary>Bounds of the group whose ghost is drawn.</summary>
        public static Rectangle GroupRectangle;

        /// <summary>Lock taken around GDI object use shared between threads.</summary>
        public static readonly object lockGDIObj = new object();

        /// <summary>True while a project is being loaded (the bitmap cache is used then).</summary>
        public static bool IsProjectLoading;

        /// <summary>Picture ID last chosen for the OFF image in the picture manager (0 = none).</summary>
        public static ushort LastSelectedOffImageID;

        /// <summary>Picture ID last chosen for the ON image in the picture manager (0 = none).</summary>
        public static ushort LastSelectedOnImageID;

        /// <summary>Number of texts of a message library that could not be recovered while reading.</summary>
        public static int UnrecoveredTextCount;

        /// <summary>True when an always-ON condition was found in a project older than version 3.01.</summary>
        public static bool AlwaysONExistBeforeVersion0301;

        /// <summary>
        /// Cache of address checks: (address, device type) to the device type found. Set to null to
        /// clear it; it is made again when next read.
        /// </summary>
        public static Dictionary<Tuple<string, string>, short> ValidateDeviceAddressMap
        {
            get { return validateDeviceAddressMap ?? (validateDeviceAddressMap = new Dictionary<Tuple<string, string>, short>()); }
            set { validateDeviceAddressMap = value; }
        }

        /// <summary>
        /// Cache of address checks: (address, device type) to the address as displayed. Set to null
        /// to clear it; it is made again when next read.
        /// </summary>
        public static Dictionary<Tuple<string, string>, string> ValidateDeviceAddressDispMap
        {
            get { return validateDeviceAddressDispMap ?? (validateDeviceAddressDispMap = new Dictionary<Tuple<string, string>, string>()); }
            set { validateDeviceAddressDispMap = value; }
        }

        /// <summary>
        /// Cache of the registered devices found by address in the used-device list. Set to null to
        /// clear it; it is made again when next read.
        /// </summary>
        public static Dictionary<string, TCE.ICore.Interfaces.IDevice> GetSavedDeviceCDCInUsedDeviceListMap
        {
            get { return savedDeviceCDCInUsedDeviceListMap ?? (savedDeviceCDCInUsedDeviceListMap = new Dictionary<string, TCE.ICore.Interfaces.IDevice>()); }
            set { savedDeviceCDCInUsedDeviceListMap = value; }
        }

        /// <summary>Key of the bitmap cache used while a project loads: file and size.</summary>
        public struct LOADING_BITMAP_STRUCT
        {
            public string FilePath;
            public int Width;
            public int Height;

            public LOADING_BITMAP_STRUCT(string filePath, int width, int height)
            {
                FilePath = filePath;
                Width = width;
                Height = height;
            }
        }

        /// <summary>Bitmaps read while the project loads, by file and size.</summary>
        public static Dictionary<LOADING_BITMAP_STRUCT, Bitmap> LoadingBitmapDic
        {
            get { return loadingBitmapDic; }
        }

        /// <summary>Keeps a copy of a bitmap read while the project loads.</summary>
        public static void InsertLoadingBitmapDic(string filePath, int width, int height, Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return;
            }
            var key = new LOADING_BITMAP_STRUCT(filePath, width, height);
            lock (loadingBitmapDic)
            {
                if (!loadingBitmapDic.ContainsKey(key))
                {
                    loadingBitmapDic.Add(key, (Bitmap)bitmap.Clone());
                }
            }
        }

        /// <summary>Frees and forgets the bitmaps kept while the project loaded.</summary>
        public static void ClearBitmapDic()
        {
            lock (loadingBitmapDic)
            {
                foreach (Bitmap bitmap in loadingBitmapDic.Values)
                {
                    bitmap?.Dispose();
                }
                loadingBitmapDic.Clear();
            }
        }

        /// <summary>The program's main window (the first open form when none is named MainForm).</summary>
        public static Form GetMainForm()
        {
            Form first = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MainForm")
                {
                    return form;
                }
                first = first ?? form;
            }
            return first;
        }

        /// <summary>Point size of a Windows logical font height (lfHeight, negative = character height).</summary>
        public static int GetWindowsLogFontSizeByHeight(int height)
        {
            return (int)Math.Round(Math.Abs(height) * 72.0 / LogPixelsY, MidpointRounding.AwayFromZero);
        }

        /// <summary>Windows logical font height (lfHeight, negative) of a point size.</summary>
        public static int GetWindowsLogFontHeightBySize(int size)
        {
            return -(int)Math.Round(size * (double)LogPixelsY / 72.0, MidpointRounding.AwayFromZero);
        }

        /// <summary>True when the character does not match the accepted pattern (a regular expression).</summary>
        public static bool IsInvalidCharacter(char character, string acceptPattern)
        {
            return !Regex.IsMatch(character.ToString(), acceptPattern);
        }

        /// <summary>True when every character of the text is ASCII.</summary>
        public static bool IsAsciiCharacters(string text)
        {
            return text == null || text.All(c => c <= 0x7F);
        }

        /// <summary>Keeps the characters an e-mail address may hold (printable ASCII but the space).</summary>
        public static string RegulateTextForEmail(string text)
        {
            return KeepMatching(text, "[!-~]");
        }

        /// <summary>Keeps the characters a user name may hold (printable ASCII but the space).</summary>
        public static string RegulateTextForUserName(string text)
        {
            return KeepMatching(text, "[!-~]");
        }

        /// <summary>Keeps the characters a password may hold (printable ASCII but the space).</summary>
        public static string RegulateTextForPassword(string text)
        {
            return KeepMatching(text, "[!-~]");
        }

        /// <summary>Keeps the printable ASCII characters, space included.</summary>
        public static string RegulateTextForASCIIRANGE(string text)
        {
            return KeepMatching(text, "[ -~]");
        }

        private static string KeepMatching(string text, string acceptPattern)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text ?? string.Empty;
            }
            var builder = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (!IsInvalidCharacter(c, acceptPattern))
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>True when the text has the form name@domain.part.</summary>
        public static bool IsValidEmailString(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[!-~]+$") && Regex.IsMatch(text, @"^[^@]+@[^@.]+(\.[^@.]+)+$");
        }

        /// <summary>
        /// Returns the text with the characters the encoding cannot hold replaced by '?'. In text
        /// other than a mail body, tabs become spaces; line ends are kept.
        /// </summary>
        public static string CheckAndTransformNotSupportCharacters(string text, int fontIndex, Encoding encoding, bool isEmailBody = false)
        {
            if (string.IsNullOrEmpty(text) || encoding == null)
            {
                return text;
            }
            var builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                string character = char.IsHighSurrogate(text[i]) && i + 1 < text.Length ? text.Substring(i++, 2) : text[i].ToString();
                if (!isEmailBody && character == "\t")
                {
                    builder.Append(' ');
                }
                else if (character == "\r" || character == "\n" || encoding.GetString(encoding.GetBytes(character)) == character)
                {
                    builder.Append(character);
                }
                else
                {
                    builder.Append('?');
                }
            }
            return builder.ToString();
        }

        /// <summary>Text held in device words (two bytes a word), read in the encoding named, up to the first NUL.</summary>
        public static string GetDisplayTextByDeviceByteArray(int fontIndex, byte[] bytes, string encodingName)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return string.Empty;
            }
            Encoding encoding;
            try
            {
                encoding = string.IsNullOrEmpty(encodingName) ? Encoding.Default : Encoding.GetEncoding(encodingName);
            }
            catch (ArgumentException)
            {
                encoding = Encoding.Default;
            }
            string text = encoding.GetString(bytes);
            int end = text.IndexOf('\0');
            return end >= 0 ? text.Substring(0, end) : text;
        }

        /// <summary>True when both lists hold the same items in the same order, compared by the function given.</summary>
        public static bool ListEquals(IEnumerable first, IEnumerable second, Func<object, object, bool> comparer)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            var left = first.Cast<object>().ToList();
            var right = second.Cast<object>().ToList();
            if (left.Count != right.Count)
            {
                return false;
            }
            for (int i = 0; i < left.Count; i++)
            {
                if (!(comparer ?? Equals)(left[i], right[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Turns a value stepped by a numeric control back into octal digit form: a digit 8 carries
        /// into the next digit (7 + 1 = 10), a digit 9 becomes 7 (10 - 1 = 7). The result holds at most
        /// the number of digits given.
        /// </summary>
        public static int GetOctalNumber(int value, int digits)
        {
            if (value < 0)
            {
                return 0;
            }
            int result = 0;
            int place = 1;
            int carry = 0;
            for (int i = 0; i < digits; i++)
            {
                int digit = value % 10 + carry;
                value /= 10;
                carry = 0;
                if (digit == 9)
                {
                    digit = 7;
                }
                else if (digit >= 8)
                {
                    digit -= 8;
                    carry = 1;
                }
                result += digit * place;
                place *= 10;
            }
            if (carry > 0 || value > 0)
            {
                // Larger than the digits allow: the largest octal number of that many digits.
                return MaxOctal(digits);
            }
            return result;
        }

        private static int MaxOctal(int digits)
        {
            int result = 0;
            for (int i = 0; i < digits; i++)
            {
                result = result * 10 + 7;
            }
            return result;
        }

        /// <summary>The byte with its bit order reversed (bit 0 becomes bit 7).</summary>
        public static byte getByteReverseTable(byte value)
        {
            int result = 0;
            for (int i = 0; i < 8; i++)
            {
                if ((value & (1 << i)) != 0)
                {
                    result |= 1 << (7 - i);
                }
            }
            return (byte)result;
        }

        /// <summary>Hexadecimal text of the low bits of a value: 4 digits for 16 bits, else 8.</summary>
        public static string ConvertIntToHexadecimal(int value, int bits)
        {
            return bits <= 16 ? (value & 0xFFFF).ToString("X4") : value.ToString("X8");
        }

        /// <summary>Binary text of the low bits of a value: 16 digits for 16 bits, else 32.</summary>
        public static string ConvertIntToBinary(int value, int bits)
        {
            return bits <= 16 ? Convert.ToString(value & 0xFFFF, 2).PadLeft(16, '0') : Convert.ToString(value, 2).PadLeft(32, '0');
        }

        /// <summary>Binary text of a hexadecimal text, with the number of digits given; empty when the text is not hexadecimal.</summary>
        public static string ConvertHexToBinary(string hexText, int bits)
        {
            string digits = (hexText ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length == 0)
            {
                digits = "0";
            }
            if (!uint.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uint value))
            {
                return string.Empty;
            }
            return ConvertIntToBinary(unchecked((int)value), bits);
        }

        /// <summary>The 32 bits of a value read as a single precision float, as text.</summary>
        public static string ConvertIntToFloat(int value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>BCD text (4 digits, a leading F marks a negative) of the low 16 bits of a value.</summary>
        public static string ConvertIntToBCD4(int value)
        {
            return (value & 0xFFFF).ToString("X4");
        }

        /// <summary>BCD text (8 digits, a leading F marks a negative) of a value.</summary>
        public static string ConvertIntToBCD8(int value)
        {
            return value.ToString("X8");
        }

        /// <summary>Word value of a decimal text in BCD4 (-999 to 9999; a negative gets the sign digit F).</summary>
        public static bool ConvertBCD4ToInt(string text, out int value)
        {
            return ConvertBCDToInt(text, 4, out value);
        }

        /// <summary>Double word value of a decimal text in BCD8 (-9999999 to 99999999; a negative gets the sign digit F).</summary>
        public static bool ConvertBCD8ToInt(string text, out int value)
        {
            return ConvertBCDToInt(text, 8, out value);
        }

        private static bool ConvertBCDToInt(string text, int digits, out int value)
        {
            value = 0;
            if (!long.TryParse((text ?? string.Empty).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long number))
            {
                return false;
            }
            bool negative = number < 0;
            string decimalDigits = Math.Abs(number).ToString(CultureInfo.InvariantCulture);
            if (decimalDigits.Length > (negative ? digits - 1 : digits))
            {
                return false;
            }
            string bcd = (negative ? "F" + decimalDigits.PadLeft(digits - 1, '0') : decimalDigits.PadLeft(digits, '0'));
            value = unchecked((int)uint.Parse(bcd, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
            return true;
        }

        /// <summary>Integer part of a value, in the format given ("#" gives the digits and any sign).</summary>
        public static string GetIntegerPartOfDouble(double value, string format)
        {
            return Math.Truncate(value).ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>Hash (MD5, hexadecimal) of a file's contents; empty when the file is missing.</summary>
        public static string GetFileHashCode(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
