namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// FC6Aバックアップ用
    /// </summary>
    public class HGxG_VParameters : FC6ABookParameters
    {
        // タイマ設定 領域ボリュームサイズ
        public new const int TimerSettingTableMaxSizeInByte = 4000;

        // カウンタ設定 領域ボリュームサイズ
        public new const int CounterSettingTableMaxSizeInByte = 1024;
    }
}
