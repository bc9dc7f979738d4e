using System;
using System.Text;
using OtpNet;

namespace WindOINV4.LinuxCommunicationUtility
{
    /// <summary>
    /// The one-time FTP login of a Linux-series panel, sent to it with LB before the transfer: a
    /// user name from the current 30 second time step and a time-based password (RFC 6238, the
    /// Otp.NET package) keyed with that user name.
    /// </summary>
    public static class TOTPUtility
    {
        private const int TimeStepSeconds = 30;

        /// <summary>
        /// The time step as hex digits, padded or cut (from the left) to length characters.
        /// </summary>
        public static string GetTimeBasedUser(int length = 8)
        {
            long step = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds / TimeStepSeconds;
            string user = step.ToString("X").PadLeft(length, '0');
            return user.Substring(user.Length - length);
        }

        /// <summary>
        /// The password of the user of this time step: a TOTP of up to ten digits (the most the
        /// algorithm gives), padded with zeros to length.
        /// </summary>
        public static string TOTPGenerator(int length = 6)
        {
            byte[] key = Encoding.ASCII.GetBytes(GetTimeBasedUser());
            Totp totp = new Totp(key, TimeStepSeconds, OtpHashMode.Sha1, Math.Min(length, 10));
            return totp.ComputeTotp(DateTime.UtcNow).PadLeft(length, '0');
        }
    }
}
