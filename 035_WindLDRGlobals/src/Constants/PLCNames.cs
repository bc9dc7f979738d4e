/*
 * Model name strings for the controllers, grouped as OpenNet types, legacy names, current names
 * and newer families. A helper turns an internal controller name into the one shown to users.
 * Legacy names lack the suffix their current counterparts carry, e.g. "FC4A-C10R2" against
 * "FC4A-C10R2X".
 */
namespace WindLDR.Globals.Constants
{
    public class PLCNames
    {
        public const string OpenNet = "OpenNet";
        public const string OpenNet_Type0 = "FC3A-CP2K";
        public const string OpenNet_Type1 = "FC3A-CP2S";
        public const string OpenNet_Type2 = "FC3A-CP1K";
        public const string OpenNet_Type3 = "FC3A-CP1S";
        public const string OpenNet_Type4 = "FC3A-CP2KM";
        public const string OpenNet_Type5 = "FC3A-CP2SM";
        public const string OpenNet_Type6 = "FC3A-CP1KM";
        public const string OpenNet_Type7 = "FC3A-CP1SM";

        #region Legacy
        /// <summary>
        /// Each legacy name matches a PLCExtensionType member of the same base name, for example
        /// FC4A_C10R2 with code 16.
        /// </summary>
        public const string Legacy_FC4A_C10R2 = "FC4A-C10R2";
        public const string Legacy_FC4A_C16R2 = "FC4A-C16R2";
        public const string Legacy_FC4A_C24R2 = "FC4A-C24R2";
        public const string Legacy_FC4A_D20 = "FC4A-D20";
        public const string Legacy_FC4A_D20R = "FC4A-D20R";
        public const string Legacy_FC4A_D40 = "FC4A-D40";

        public const string Legacy_FC5A_C10R2 = "FC5A-C10R2";
        public const string Legacy_FC5A_C16R2 = "FC5A-C16R2";
        public const string Legacy_FC5A_C24R2 = "FC5A-C24R2";
        public const string Legacy_FC5A_D16R = "FC5A-D16R";
        public const string Legacy_FC5A_D32 = "FC5A-D32";
      
        #endregion
        public const string FC4A_C10R2X = "FC4A-C10R2X";
        public const string FC4A_C16R2X = "FC4A-C16R2X";
        public const string FC4A_C24R2X = "FC4A-C24R2X";
        public const string FC4A_D20X3 = "FC4A-D20X3";
        public const string FC4A_D20RX1 = "FC4A-D20RX1";
        public const string FC4A_D40X3 = "FC4A-D40X3";

        public const string FC5A_C10R2X = "FC5A-C10R2X";
        public const string FC5A_C16R2X = "FC5A-C16R2X";
        public const string FC5A_C24R2X = "FC5A-C24R2X";
        public const string FC5A_D16RX1 = "FC5A-D16RX1";
        public const string FC5A_D32X3 = "FC5A-D32X3";
        public const string FC5A_D12X1E = "FC5A-D12X1E";

        /// <summary>
        /// Member names end in RX or XX, but the values hold only the family and a number, so
        /// "FT1A-12" is what compares and displays.
        /// </summary>
        public const string FT1A_X12RX = "FT1A-12";
        public const string FT1A_X24RX = "FT1A-24";
        public const string FT1A_X40RX = "FT1A-40";
        public const string FT1A_X48XX = "FT1A-48";
        /// <summary>
        /// The display value GetDifferentDisplayNames returns for the internal name "FT2A Touch".
        /// </summary>
        public const string FT1A_XTOUCH = "FT1A Touch";
        public const string MicroSmart = "MicroSmart";
        public const string INTERNAL_HOST = "MICRO/I";
        
        public const string FC6A_C16 = "FC6A-C16";
        public const string FC6A_C24 = "FC6A-C24";
        public const string FC6A_C40 = "FC6A-C40";

        /// <summary>
        /// The name shown for a controller whose display name differs from its internal name: the
        /// controller of the FT1A panel is "FT2A Touch" inside and shows as FT1A Touch. Any other
        /// name is shown as it is.
        /// </summary>
        public static string GetDifferentDisplayNames(string plcName)
        {
            // string == compares ordinally and case-sensitively, so "ft2a touch" or a name with a
            // trailing space passes through unchanged. A null name is returned as null.
            if (plcName == "FT2A Touch")
                return FT1A_XTOUCH;
            return plcName;
        }
    }
}
