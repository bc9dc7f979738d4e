/*
 * Holds a zero short followed by a 0xffff terminator word, both set by the bool constructor;
 * GetSizeof returns their 4 bytes as a constant that must change with the fields.
 */
namespace WindOINV3.Serialization
{
    /// <summary>
    /// リファレンスのデータ部がVarry Sizeのため、C#仕様のダミー情報を定義する
    /// </summary>
    public struct DummyData2Struct
    {
        /// <summary>
        /// パスワード画面で使用するポポアップ画面属性
        /// </summary>
        public short nDummy;
        /// <summary>
        /// リファレンスには保障されている領域なので終端情報を出力する
        /// </summary>
        public ushort nTerminate;

        public DummyData2Struct(bool dummy)
        {
            nDummy = 0x0000;
            nTerminate = 0xffff;
        }
        static public uint GetSizeof()
        {
            return 4;
        }
    }
}
