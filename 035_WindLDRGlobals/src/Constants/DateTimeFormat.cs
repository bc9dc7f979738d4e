/*
 * Clock-mode labels plus .NET date and time format strings.
 */
namespace WindLDR.Globals.Constants
{
    public class DateTimeFormat
    {
        public const string TweleveHrs = "12 hour";
        public const string TwentyFourHrs = "24 hour";

        public const string yyyyMMdd = "yyyy/MM/dd";
        /// <summary>
        /// h drops the leading zero and hh keeps it, so 9:05 in the morning gives 9:05:00 AM
        /// against 09:05:00 AM.
        /// </summary>
        public const string TwelveHrsformat1 = "h:mm:ss tt";
        public const string TwelveHrsformat2 = "hh:mm:ss tt";
        public const string TwentyFourHrsformat1 = "H:mm:ss";
        public const string TwentyFourHrsformat2 = "HH:mm:ss";
        public const string ddMMyyyy = "dd/MM/yyyy";
    }
}
