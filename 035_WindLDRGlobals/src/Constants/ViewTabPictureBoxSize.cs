namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Starting PictureBox size, 400 wide by 450 high.
    /// </summary>
    public class ViewTabPictureBoxSize
    {
        /// <summary>
        /// PictureBoxの初期の幅。
        /// 管理番号 3603
        /// </summary>
        public const int picWidth  = 400;

        /// <summary>
        /// PictureBoxの初期の高さ。
        /// 管理番号 3603
        /// </summary>
        public const int picHeight = 450;
    }
}
