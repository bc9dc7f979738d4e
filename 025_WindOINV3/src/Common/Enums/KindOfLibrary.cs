namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// ライブラリの種類を表す列挙型
    /// </summary>
    public enum KindOfLibrary
    {
        /// <summary>
        /// ユーザLIB個体値
        /// </summary>
        None,

        /// <summary>
        /// 部品
        /// </summary>
        PartsLibrary,

        /// <summary>
        /// イメージライブラリ
        /// </summary>
        PictureLibrary = 3,
    }
}
