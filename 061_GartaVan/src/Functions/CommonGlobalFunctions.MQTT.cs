using System;
using GartaVan.MQTT.DataClasses;

namespace GartaVan.Functions
{
    public static partial class CommonGlobalFunctions
    {
        /// <summary>
        /// The time as a payload's timestamp shows it: time is the local time of the zone
        /// timeZone hours off UTC, written in format with seconds or milliseconds (the
        /// millisecond digits are zeros, as in the payload dialog's samples).
        /// </summary>
        public static string PayloadFormatTimestamp(int timeZone, MQTTPayloadData.Timestamp.Format format, MQTTPayloadData.Timestamp.Unit unit, DateTime time)
        {
            bool msec = unit == MQTTPayloadData.Timestamp.Unit.MSEC;
            string offset = timeZone.ToString("+00;-00;+00");
            switch (format)
            {
                case MQTTPayloadData.Timestamp.Format.YYYYMMDDThhmmssZ:
                    return time.ToString(msec ? "yyyyMMdd'T'HHmmss000" : "yyyyMMdd'T'HHmmss") + offset + "00";
                case MQTTPayloadData.Timestamp.Format.YYYY_MM_DDThh_mm_ssZ:
                    return time.ToString(msec ? "yyyy-MM-dd'T'HH:mm:ss.000" : "yyyy-MM-dd'T'HH:mm:ss") + offset + ":00";
                case MQTTPayloadData.Timestamp.Format.UTC_YYYYMMDDThhmmssZ:
                    return time.AddHours(-timeZone).ToString(msec ? "yyyyMMdd'T'HHmmss000'Z'" : "yyyyMMdd'T'HHmmss'Z'");
                case MQTTPayloadData.Timestamp.Format.UTC_YYYY_MM_DDThh_mm_ssZ:
                    return time.AddHours(-timeZone).ToString(msec ? "yyyy-MM-dd'T'HH:mm:ss.000'Z'" : "yyyy-MM-dd'T'HH:mm:ss'Z'");
                default:
                    return msec ? (ToUnixTimeMsec(time.AddHours(-timeZone)) / 1000 * 1000).ToString() : ToUnixTime(time.AddHours(-timeZone)).ToString();
            }
        }
    }
}
