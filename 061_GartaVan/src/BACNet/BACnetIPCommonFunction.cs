using System.Globalization;

namespace GartaVan.BACNet
{
    /// <summary>
    /// The text form of the BACnet objects' real values in exported and imported files.
    /// </summary>
    public static class BACnetIPCommonFunction
    {
        /// <summary>
        /// The value in general ("G") format, with a point as the decimal separator.
        /// </summary>
        public static string ToGeneralString(float value)
        {
            return value.ToString("G", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a value written by ToGeneralString; false when the text is no number.
        /// </summary>
        public static bool FloatTryParse(string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
