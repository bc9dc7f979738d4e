namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Index of each Modbus master setting. Serial ports keep their own numbers, 2 to 7, and
    /// Ethernet connections continue from 8, so the index tells a port from a connection.
    /// </summary>
    public class ModbusMasterInfoIndex
    {
        /// <summary>
        /// ポート2
        /// </summary>
        public const int Port2 = 2;

        /// <summary>
        /// ポート3
        /// </summary>
        public const int Port3 = 3;

        /// <summary>
        /// ポート4
        /// </summary>
        public const int Port4 = 4;

        /// <summary>
        /// ポート5
        /// </summary>
        public const int Port5 = 5;

        /// <summary>
        /// ポート6
        /// </summary>
        public const int Port6 = 6;

        /// <summary>
        /// ポート7
        /// </summary>
        public const int Port7 = 7;

        /// <summary>
        /// イーサネット通信 接続先設定No.1
        /// </summary>
        public const int Connection1 = 8;

        /// <summary>
        /// イーサネット通信 接続先設定No.2
        /// </summary>
        public const int Connection2 = 9;

        /// <summary>
        /// イーサネット通信 接続先設定No.3
        /// </summary>
        public const int Connection3 = 10;
    }
}
