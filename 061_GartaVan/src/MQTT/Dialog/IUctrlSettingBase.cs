using System;
using GartaVan.MQTT.DataClasses;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// 設定画面入れ子Interface
    /// </summary>
    public interface IUctrlSettingBase :ISettingInitialize
    {
        #region Method
        /// <summary>
        /// UIに設定項目を反映
        /// 表示データ再取得もしくはカレント[0]を表示
        /// </summary>
        void SetDataToUI();

        /// <summary>
        /// UIから設定内容を取得
        /// </summary>
        void GetDataFormUI();

        /// <summary>
        /// Selectedを取得できない時にこのメソッドを経由して設定を反映する
        /// </summary>
        void GetDeviceFromUI(MQTTTable mqttData);

        /// <summary>
        /// UI上の数字項目などの設定値が制限値以内か
        /// </summary>
        /// <returns>制限値外true</returns>
        bool ValidateUISettings();

        /// <summary>
        /// 画面上の項目に該当するIPアドレスにフォーカス
        /// </summary>
        Action FocusError { get; set; }
        #endregion
    }
}
