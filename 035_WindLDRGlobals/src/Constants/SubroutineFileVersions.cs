namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Version numbers of the subroutine file format.
    /// </summary>
    public class SubroutineFileVersions
    {
        /// <summary>
        /// サブルーチンファイルのバージョン1
        /// </summary>
        public const int Version1 = 1;

        /// <summary>
        /// サブルーチンファイルのバージョン2
        /// </summary>
        public const int Version2 = 2;

        /// <summary>
        /// 現在使用しているサブルーチンのバージョン
        /// </summary>
        public const int CurrSubroutineVersion = Version2;
    }
}
