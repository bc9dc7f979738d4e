namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Library kind of a calendar's OFF and ON images: 0 is a drawn image, 3 a library (layer)
    /// picture, as the part readers read the library kind bytes.
    /// </summary>
    public enum eImageLibraryType : byte
    {
        Draw = 0,
        Layer = 3,
    }

    /// <summary>
    /// Library kind of a message display's OFF and ON images: 0 is the comment only, 3 a library
    /// picture.
    /// </summary>
    public enum EnumKind : byte
    {
        CommentOnly = 0,
        Library = 3,
    }

    /// <summary>
    /// Library kind of a numerical display's OFF and ON images: 0 is transparent, 3 none.
    /// </summary>
    public enum eOFFFlag : byte
    {
        OFF_TRANSPARENCY = 0,
        OFF_NONE = 3,
    }

    /// <summary>
    /// Character set index of data that is not pre-release data.
    /// </summary>
    public enum EnumPreReleaseDataIndex
    {
        notPreReleaseData = 0,
    }

    /// <summary>
    /// Language of the message text: Japanese.
    /// </summary>
    public enum eLanguageType
    {
        Ja_Jp = 1,
    }

    /// <summary>
    /// Display behaviour of a numerical display: 1 shows the max/min report only.
    /// </summary>
    public enum eBehaviorDisplay : byte
    {
        MaxMinRptOnly = 1,
    }

    /// <summary>
    /// Curve type of a trend channel: a line.
    /// </summary>
    public enum eTrendChannelCurveType : byte
    {
        ct_Line = 0,
    }

    /// <summary>
    /// Message display: the bit positions of the direction byte (0 vertical writing, 1 scroll,
    /// 2 start scroll, 3 right to left).
    /// </summary>
    public static class MessageDisplay
    {
        public enum EnumBit
        {
            Rtol = 3,
        }
    }
}
