/*
 * Font family names held as plain strings; a lookup by name only finds an installed font if the
 * spelling and spacing match exactly.
 */
namespace WindOINV3.Common
{
    public class KeyBrowserFontNameStrings
    {
        public const string ARIAL_UNICODE_MS = "Arial Unicode MS";
        public const string COURIER_NEW = "Courier New";
        public const string MS_GOTHIC = "MS Gothic";
        public const string MS_MINCHO = "MS Mincho";
        public const string NSIMSUN = "NSimSun";
        public const string MINGLIU = "MingLiU";
        public const string GULIMCHE = "GulimChe";
    }
}
