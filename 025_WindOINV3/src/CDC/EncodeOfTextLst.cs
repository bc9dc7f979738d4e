/*
 * Text encodings are numbered 0 to 8, and each trailing comment names the Codetype member that
 * value mirrors; values 6 to 8 match KeyButtonLanguageType's Centraleuropean, Baltic and Cyrillic.
 */
namespace WindOINV3.CDC
{
    public enum EncodeOfTextLst
    {
        Utf8 = 0,           //Codetype.Utf8
        Japanese = 1,       //Codetype.Japanese
        Western = 2,        //Codetype.Western
        SimplifiedChinese = 3, //Codetype.SimplifiedChinese
        TraditionalChinese = 4,//Codetype.TraditionalChinese
        Hangul = 5,          //Codetype.Hangul
        CentralEuropean = 6, //Codetype.CentralEuropean
        Baltic = 7,          //Codetype.Baltic
        Cyrillic =8         //Codetype.Cyrillic
    }
}
