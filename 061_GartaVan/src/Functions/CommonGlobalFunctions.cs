using System;
using System.Text.RegularExpressions;
using GartaVan.Constants;

namespace GartaVan.Functions
{
    /// <summary>
    /// Checks and conversions shared by the BACnet, MQTT and EtherNet/IP settings.
    /// </summary>
    public static partial class CommonGlobalFunctions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// A label of a host name: letters, digits and hyphens, 1 to 63 characters, not starting
        /// or ending with a hyphen.
        /// </summary>
        private static readonly Regex HostNameLabel = new Regex("^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?$");

        /// <summary>
        /// True for the HG*G-V operator panels (HG5G/4G/3G-V, HG2G-V).
        /// </summary>
        public static bool IsHGxG_VType(MachineTypes type)
        {
            return type == MachineTypes.HG5_4_3G_V || type == MachineTypes.HG2G_V;
        }

        /// <summary>
        /// True when every character is a half-width alphanumeric character or symbol (0x21 to
        /// 0x7E); the blank (0x20) passes too when includeBlank is true.
        /// </summary>
        public static bool IsHalfAlphaNumericSymbolsString(string text, bool includeBlank = true)
        {
            foreach (char c in text)
            {
                if (c == ' ' ? !includeBlank : (c < '!' || c > '~'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the text is a host name: dot-separated labels, 253 characters at most.
        /// </summary>
        public static bool IsValidHostNameString(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length > 253)
            {
                return false;
            }
            foreach (string label in text.Split('.'))
            {
                if (!HostNameLabel.IsMatch(label))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when float.Parse accepts the text.
        /// </summary>
        public static bool IsFloatingPointValue(string text)
        {
            float value;
            return float.TryParse(text, out value);
        }

        /// <summary>
        /// The name without its slashes, which separate the folders of metric names.
        /// </summary>
        public static string RemoveSlash(string name)
        {
            return name.Replace("/", string.Empty);
        }

        /// <summary>
        /// Seconds from 1970-01-01 00:00 to the time, the time taken as UTC.
        /// </summary>
        public static long ToUnixTime(DateTime time)
        {
            return (long)(DateTime.SpecifyKind(time, DateTimeKind.Utc) - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// Milliseconds from 1970-01-01 00:00 to the time, the time taken as UTC.
        /// </summary>
        public static long ToUnixTimeMsec(DateTime time)
        {
            return (long)(DateTime.SpecifyKind(time, DateTimeKind.Utc) - UnixEpoch).TotalMilliseconds;
        }
    }
}
