/*
 * Culture name strings, language code then region code, one per language. The Chinese entry names
 * the Hong Kong region.
 */
namespace WindLDR.Globals.Constants
{
    public class LanguageCodes
    {
        public const string LanguageCode_English = "en-US";
        public const string LanguageCode_Japanese = "js-JP";
        public const string LanguageCode_German = "de-DE";
        public const string LanguageCode_Spanish = "es-ES";
        public const string LanguageCode_Chinese = "zh-HK";

    }
}
