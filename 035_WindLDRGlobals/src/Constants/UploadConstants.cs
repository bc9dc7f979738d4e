namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// M16C/65での機能追加対応による機器からのアップロード時の共通定数
    /// PID=1395237/FC6Aアップロード時の共通定数追加
    /// </summary>
    public class UploadConstants
    {
        /// <summary>
        /// メッセージ出力用に「\」を使用するため
        /// </summary>
        public const string LEFT_FORWARD_SLASH = "\\";
    }
}
