/*
 * Holds one row of settings as plain get/set pairs: a number, a monitoring device address, and two
 * parallel groups of fields. The OT-prefixed group belongs with operating time and the OC-prefixed
 * group with operating count; each group has a check state, a storing device address and a data
 * type. Every raw value has a string twin ending in Display that the class never derives or
 * updates, so the code that fills an instance must set both. The constructor puts every string at
 * string.Empty and every enum at its invalid member, so an unfilled row reads as blank rather than
 * null.
 */
namespace WindOINV3.CDC
{
    public class PrintIndividualPMSCDC
    {
        /// <summary>
        /// Row number; the class puts no range on it and stores any int, negatives included,
        /// exactly as given.
        /// </summary>
        private int number;
        private string monitoringDevice;
        private string monitoringDeviceDisplay;
        /// <summary>
        /// First field of the OT group; its state, device, data type and display strings are
        /// independent of the matching OC group that starts at oCMeasureOperatingCount, so editing
        /// one group never touches the other.
        /// </summary>
        private eCheckState oTMeasureOperatingTime;
        private string oTTimeDataStoringDevice;
        private string oTTimeDataStoringDeviceDisplay;
        /// <summary>
        /// Held as an enum, while oTDataTypeDisplay holds the text for it; changing this value
        /// leaves that text as it was.
        /// </summary>
        private eDataType oTDataType;
        private string oTDataTypeDisplay;
        private eCheckState oCMeasureOperatingCount;
        private string oCCountDataStoringDevice;
        private string oCCountDataStoringDeviceDisplay;
        private eDataType oCDataType;
        private string oCDataTypeDisplay;

        /// <summary>
        /// No プロパティ
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// 監視デバイスのアドレス
        /// </summary>
        public string MonitoringDevice
        {
            get { return monitoringDevice; }
            set { monitoringDevice = value; }
        }

        /// <summary>
        /// 監視デバイスのアドレスの表示プロパティ
        /// </summary>
        public string MonitoringDeviceDisplay
        {
            get { return monitoringDeviceDisplay; }
            set { monitoringDeviceDisplay = value; }
        }

        /// <summary>
        /// 作動時間積算を行う
        /// </summary>
        public eCheckState OTMeasureOperatingTime
        {
            get { return oTMeasureOperatingTime; }
            set { oTMeasureOperatingTime = value; }
        }

        /// <summary>
        /// 時間データを格納するデバイスのアドレス
        /// </summary>
        public string OTTimeDataStoringDevice
        {
            get { return oTTimeDataStoringDevice; }
            set { oTTimeDataStoringDevice = value; }
        }

        /// <summary>
        /// 時間データを格納するデバイスのアドレスの表示プロパティ
        /// </summary>
        public string OTTimeDataStoringDeviceDisplay
        {
            get { return oTTimeDataStoringDeviceDisplay; }
            set { oTTimeDataStoringDeviceDisplay = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public eDataType OTDataType
        {
            get { return oTDataType; }
            set { oTDataType = value; }
        }

        /// <summary>
        /// データ型の表示プロパティ
        /// </summary>
        public string OTDataTypeDisplay
        {
            get { return oTDataTypeDisplay; }
            set { oTDataTypeDisplay = value; }
        }

        /// <summary>
        /// 作動回数積算を行う
        /// </summary>
        public eCheckState OCMeasureOperatingCount
        {
            get { return oCMeasureOperatingCount; }
            set { oCMeasureOperatingCount = value; }
        }

        /// <summary>
        /// 回数データを格納するデバイスのアドレス
        /// </summary>
        public string OCCountDataStoringDevice
        {
            get { return oCCountDataStoringDevice; }
            set { oCCountDataStoringDevice = value; }
        }

        /// <summary>
        /// 回数データを格納するデバイスのアドレスの表示プロパティ
        /// </summary>
        public string OCCountDataStoringDeviceDisplay
        {
            get { return oCCountDataStoringDeviceDisplay; }
            set { oCCountDataStoringDeviceDisplay = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public eDataType OCDataType
        {
            get { return oCDataType; }
            set { oCDataType = value; }
        }

        /// <summary>
        /// データ型の表示プロパティ
        /// </summary>
        public string OCDataTypeDisplay
        {
            get { return oCDataTypeDisplay; }
            set { oCDataTypeDisplay = value; }
        }

        /// <summary>
        /// 各々の設定（印刷エクスポート用）を保持するクラスのコンストラクタ
        /// </summary>
        public PrintIndividualPMSCDC()
        {
            number = 0;
            // Strings begin as string.Empty rather than null, so readers can call members such as
            // Length on them without a null check.
            monitoringDevice = string.Empty;
            monitoringDeviceDisplay = string.Empty;
            // E_INVALID_CHECK marks the state as not yet assigned; a reader cannot tell it apart
            // from a row whose state was set to E_INVALID_CHECK on purpose.
            oTMeasureOperatingTime = eCheckState.E_INVALID_CHECK;
            oTTimeDataStoringDevice = string.Empty;
            oTTimeDataStoringDeviceDisplay = string.Empty;
            // Both data types start at E_INVALID_DATATYPE, matching the empty display text beside
            // them, so a fresh row shows neither a type nor a label.
            oTDataType = eDataType.E_INVALID_DATATYPE;
            oTDataTypeDisplay = string.Empty;
            oCMeasureOperatingCount = eCheckState.E_INVALID_CHECK;
            oCCountDataStoringDevice = string.Empty;
            oCCountDataStoringDeviceDisplay = string.Empty;
            oCDataType = eDataType.E_INVALID_DATATYPE;
            oCDataTypeDisplay = string.Empty;
        }
    }
}
