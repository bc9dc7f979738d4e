namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// ユーザプログラムのバイナリ表現に含まれるバイトコード
    /// </summary>
    public class UserProgramBinaryCodes
    {
        /// <summary>
        /// 解析開始を示すバイトコード
        /// </summary>
        public const byte StartDelimiter = 0x11;

        /// <summary>
        /// 解析終了を示すバイトコード
        /// </summary>
        public const byte EndDelimiter = 0x10;
    }
}
