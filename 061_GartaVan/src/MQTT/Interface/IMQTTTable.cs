using System.Collections.Generic;
using GartaVan.MQTT.DataClasses;
using System.IO;

namespace GartaVan.MQTT.Interface
{
    /// <summary>
    /// Contract for a broker connection table that round-trips through binary: GenerateBinaryCodes
    /// fills MQTTTableBinaryData, and ReadFromBinaryCodes rebuilds the settings from such bytes.
    /// </summary>
    public interface IMQTTTable
    {
        /// <summary>
        /// Read-only here; filled by GenerateBinaryCodes, so read it after that call.
        /// </summary>
        List<byte> MQTTTableBinaryData { get;}

        /// <summary>
        /// ConvbinaryCodeを生成
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// 機器情報テーブルBinaryCodeを読み込んで機器情報データ設定する
        /// </summary>
        /// <param name="codes">BinaryCode</param>
        void ReadFromBinaryCodes(byte[] codes);


        /// <summary>
        /// 機器情報テーブルBinaryCodeを読み込んで機器情報データ設定する
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        void ReadFromBinaryCodes(BinaryReader reader);

        void Clear();

        /// <summary>
        /// Returns IMQTTTable, so callers cast to the concrete table type.
        /// </summary>
        IMQTTTable Clone();

        /// <summary>
        /// IPAddress or シリアル通信設定相当のPropertyを返す
        /// </summary>
        object GetUsedDeviceAddress();
    }
}
