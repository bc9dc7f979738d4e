/*
 * Holds the settings of one analog expansion module and turns them into ladder mnemonics that
 * write those settings to the module. The settings are the module kind, up to eight channels of
 * signal type, data format, magnification, filter and data range, and two thermistor parameter
 * sets. SetModuleType, SetSignalType, SetDataType and SetDataMag adjust channel choices the kind
 * cannot use, then call UpdateRange so the stored minimum and maximum are recomputed from the new
 * combination. The Is…Valid methods report out-of-range values through a ref error string built
 * from localized messages. AppendMnemonics reads the whole state and derives register addresses by
 * offsetting the base operand. It emits one Move per setting, and for independent-group modules
 * adds RunAccess writes built by SetParamaterOfRUNA.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.Instructions.MacroInstructions
{
    /// <summary>
    /// アナログモジュールを表すクラス。
    /// </summary>
    [Serializable()]
    public class ValterenAnalogModule
    {
        /// <summary>
        /// Indexes of the editable setting columns, from module kind to status register; the class
        /// itself keeps each setting in its own field or array rather than by these indexes.
        /// </summary>
        public enum Analog_Settings
        {
            ANALOG_MODULE_TYPE = 0,       // アナログモジュール
            ANALOG_CHANNEL,               // ch
            ANALOG_FILTER,                // フィルタ設定
            ANALOG_SIGNAL_TYPE,           // 入力区分
            ANALOG_DATA_TYPE,             // データ方式
            ANALOG_DATA_MAG,              // データ倍率
            ANALOG_MINIMUM,               // データ下限値
            ANALOG_MAXIMUM,               // データ上限値
            ANALOG_DATA_OP,               // データ レジスタ
            ANALOG_STATUS_OP              // ステータス レジスタ
        }

        /// <summary>
        /// Module kinds as stored in analogType. The integer values are more than labels:
        /// IsChannelValid derives the J2A1, J4CN1 and K4A1 channel limits from the value of
        /// FC4A_J4CN1 (3), so renumbering changes which channels count as valid. The three Modbus
        /// kinds match no case in the switches below. GetModuleTypeStr returns an empty string for
        /// them, GetModuleFileType returns UNKNOWN_TYPE, IsChannelValid rejects every channel, and
        /// UpdateRange leaves their ranges unchanged.
        /// </summary>
        public enum Analog_Module_Type
        {
            FC4A_L03A1 = 0,
            FC4A_L03AP1 = 1,
            FC4A_J2A1 = 2,
            FC4A_J4CN1 = 3,
            FC4A_J8C1 = 4,
            FC4A_J8AT1 = 5,
            FC4A_K1A1 = 6,
            FC4A_K2C1 = 7,
            FC4A_K4A1 = 8,
            Modbus_Network_Sending = 9,
            Modbus_TCP_C_Port1 = 10,
            MODBUS_TCP_C_Port2 = 11,
        }

        /// <summary>
        /// Module kind codes used for file storage, ordered differently from Analog_Module_Type
        /// (K1A1 is 3 here but 6 there). Values must be converted with GetModuleFileType and
        /// SetModuleFileType rather than cast; UNKNOWN_TYPE (-1) is returned for kinds without a
        /// file code.
        /// </summary>
        public enum Analog_Module_Type_for_File
        {
            FC4A_FILE_L03A1 = 0,
            FC4A_FILE_L03AP1 = 1,
            FC4A_FILE_J2A1 = 2,
            FC4A_FILE_K1A1 = 3,
            FC4A_FILE_J4CN1 = 4,
            FC4A_FILE_J8C1 = 5,
            FC4A_FILE_J8AT1 = 6,
            FC4A_FILE_K2C1 = 7,
            FC4A_FILE_K4A1 = 8,
            UNKNOWN_TYPE = -1,
        }

        /// <summary>
        /// 温度制御モジュールのグループを表す識別子を保持する列挙型。
        /// </summary>
        public enum Module_Group
        {
            /// <summary>
            /// IsModuleGroup returns these as ints. GROUP_FIRST modules use a fixed six-word block
            /// per channel starting at base offset 2. GROUP_INDEPENDENT modules use a MODULE_SIZE
            /// block per channel from offset 0 and also get RunAccess writes in AppendMnemonics.
            /// </summary>
            GROUP_FIRST = 0,
            GROUP_INDEPENDENT = 1,
        }

        /// <summary>
        /// Signal kind per channel. Order matters: SetModuleType, SetSignalType and
        /// IsMagnification100 compare with &gt; and &gt;=, so every entry after PT_100 (PT_1000,
        /// NI_100, NI_1000, NOT_USED) counts as beyond it. AppendMnemonics also writes the integer
        /// value straight to the module as the signal code, so TYPE_K is written as 2.
        /// </summary>
        public enum Signal_Type
        {
            VOLTAGE_INPUT = 0,
            CURRENT_INPUT,
            TYPE_K,
            TYPE_J,
            TYPE_T,
            PT_100,
            PT_1000,
            NI_100,
            NI_1000,
            NOT_USED
        }

        /// <summary>
        /// Data format per channel. AppendMnemonics writes the integer value to the module, either
        /// alone or in the low bits of the combined format word; NOT_SETTING makes a channel count
        /// as unused there, like NOT_USED.
        /// </summary>
        public enum Data_Type
        {
            BINARY_DATA = 0,
            OPTIONAL_RANGE,
            CELSIUS,
            FAHRENHEIT,
            RESISTANCE,
            NOT_SETTING
        }

        /// <summary>
        /// Magnification per channel. The integer value doubles as the column index into the
        /// two-element TYPE_*_MIN/MAX tables (0 for x1, 1 for x10) and is shifted into bit 8 and up
        /// of the format word. UpdateRange handles MAG_X100 in its own branch before any table
        /// lookup.
        /// </summary>
        public enum Magnification
        {
            MAG_X1 = 0,
            MAG_X10,
            MAG_X100,
        }

        /// <summary>
        /// Current module kind, written by SetModuleType and InitializeParam. Many methods switch
        /// on it, because the same channel arrays are interpreted differently per kind.
        /// </summary>
        private Analog_Module_Type analogType;

        /// <summary>
        /// Capacity of the per-channel arrays. J8C1 and J8AT1 use all eight entries; smaller kinds
        /// use only the channels IsChannelValid accepts, but loops over all channels still run to
        /// this bound.
        /// </summary>
        public const int DF_ANALOG_MODULE_TABLE_NUM = 8;
        /// <summary>
        /// Per-channel settings indexed by channel number 0..7. The getters and setters index these
        /// directly with no range check, so a channel outside 0..7 throws IndexOutOfRangeException.
        /// </summary>
        int[] FilterValue = new int[DF_ANALOG_MODULE_TABLE_NUM];
        Signal_Type[] SignalType = new Signal_Type[DF_ANALOG_MODULE_TABLE_NUM];
        Data_Type[] DataType = new Data_Type[DF_ANALOG_MODULE_TABLE_NUM];
        Magnification[] DataMag = new Magnification[DF_ANALOG_MODULE_TABLE_NUM];
        int[] MaximumValue = new int[DF_ANALOG_MODULE_TABLE_NUM];
        int[] MinimumValue = new int[DF_ANALOG_MODULE_TABLE_NUM];

        /// <summary>
        /// サーミスタ設定値の編集可能範囲を表す定数
        /// </summary>
        const int THERMISTOR_R0_MIN = 0x0000;
        /// <summary>
        /// R0 and B accept 0..65535 and T0 the signed 16-bit range -32768..32767. The
        /// IsThermistor*ValueValid methods check NTC sets against these pairs.
        /// </summary>
        const int THERMISTOR_R0_MAX = 0xFFFF;
        const int THERMISTOR_T0_MIN = -32768;
        const int THERMISTOR_T0_MAX = 32767;
        const int THERMISTOR_B_MIN = 0x0000;
        const int THERMISTOR_B_MAX = 0xFFFF;

        /// <summary>
        /// 入力範囲((フィルタ設定)の編集可能範囲を表す定数。
        /// </summary>
        const int FILTER_VALUE_MIN = 0x0000;
        /// <summary>
        /// Range IsFilterValueValid enforces on kinds that have a filter check: 0..255.
        /// </summary>
        const int FILTER_VALUE_MAX = 0x00FF;

        /// <summary>
        /// データ範囲の編集可能範囲を表す定数
        /// </summary>
        const int DATA_12BIT_MIN = 0x0000;
        /// <summary>
        /// 0..4095 is the default range InitializeParam writes and the binary range UpdateRange
        /// gives first-group kinds and K4A1. The other binary pairs cover the 16-bit cases: 0..6000
        /// for J4CN1 with PT_100 or NI_100, 0..60000 for PT_1000 or NI_1000, -25000..25000 for K2C1
        /// voltage, and 0..50000 otherwise.
        /// </summary>
        const int DATA_12BIT_MAX = 0x0FFF;
        const int DATA_16BIT_MIN = 0x0000;
        const int DATA_16BIT_MAX = 50000;
        const int DATA_16BIT_H_MIN = 0x0000;
        const int DATA_16BIT_H_MAX = 6000;
        const int DATA_16BIT_T_MIN = 0x0000;
        const int DATA_16BIT_T_MAX = 60000;
        const int DATA_16BIT_K2C1_MIN = -25000;
        const int DATA_16BIT_K2C1_MAX = 25000;
        /// <summary>
        /// Bounds IsMinimumValueValid and IsMaximumValueValid apply to user-entered limits when the
        /// format is OPTIONAL_RANGE.
        /// </summary>
        const int OPTIONAL_RANGE_MIN = -32768;
        const int OPTIONAL_RANGE_MAX = 32767;
        /// <summary>
        /// Limits for x100 Celsius and Fahrenheit. UpdateRange reads only the maxima here: a stored
        /// minimum of exactly 1 selects the HI maximum (50000 or 65535), and any other minimum
        /// selects the LOW maximum 32767.
        /// </summary>
        public const int X100_CELSIUS_LOW_MIN = -10000;
        const int X100_CELSIUS_LOW_MAX = 32767;
        public const int X100_CELSIUS_HI_MIN = 0;
        const int X100_CELSIUS_HI_MAX = 50000;
        public const int X100_FAHRENHEIT_LOW_MIN = -14800;
        const int X100_FAHRENHEIT_LOW_MAX = 32767;
        public const int X100_FAHRENHEIT_HI_MIN = 0;
        const int X100_FAHRENHEIT_HI_MAX = 65535;

        /// <summary>
        /// Temperature range tables indexed by magnification column: index 0 is x1 and index 1 is
        /// x10, so TYPE_K Celsius at x10 gives 0..13000. On J4CN1, J8C1, K2C1 and K4A1 the
        /// resistance sensors PT_1000, NI_100 and NI_1000 share the PT_100 rows.
        /// </summary>
        int[] TYPE_K_CELSIUS_MIN = { 0, 0 };
        int[] TYPE_K_CELSIUS_MAX = { 1300, 13000 };
        int[] TYPE_J_CELSIUS_MIN = { 0, 0 };
        int[] TYPE_J_CELSIUS_MAX = { 1200, 12000 };
        int[] TYPE_T_CELSIUS_MIN = { 0, 0 };
        int[] TYPE_T_CELSIUS_MAX = { 400, 4000 };
        int[] PT_100_CELSIUS_MIN = { -100, -1000 };
        int[] PT_100_CELSIUS_MAX = { 500, 5000 };

        /// <summary>
        /// Fahrenheit rows are the Celsius rows converted: TYPE_K 0..1300 °C becomes 32..2372 °F,
        /// and the x10 column scales both by ten to 320..23720.
        /// </summary>
        int[] TYPE_K_FAHRENHEIT_MIN = { 32, 320 };
        int[] TYPE_K_FAHRENHEIT_MAX = { 2372, 23720 };
        int[] TYPE_J_FAHRENHEIT_MIN = { 32, 320 };
        int[] TYPE_J_FAHRENHEIT_MAX = { 2192, 21920 };
        int[] TYPE_T_FAHRENHEIT_MIN = { 32, 320 };
        int[] TYPE_T_FAHRENHEIT_MAX = { 752, 7520 };
        int[] PT_100_FAHRENHEIT_MIN = { -148, -1480 };
        int[] PT_100_FAHRENHEIT_MAX = { 932, 9320 };

        /// <summary>
        /// Operand texts for the read/write slot of a RunAccess element. SetParamaterOfRUNA uses
        /// the READ text when the mode equals ACCESS_READ and the WRITE text for any other mode.
        /// </summary>
        const string STR_READ_ACCESS = "READ";
        const string STR_WRITE_ACCESS = "WRITE";
        public const int ACCESS_READ = 0;
        public const int ACCESS_WRITE = 1;

        /// <summary>
        /// Repeat value for which SetParamaterOfRUNA sets repeat flag 1 to false; AppendMnemonic
        /// also passes it to AppendMnemonicEx.
        /// </summary>
        const int REP_PLC_DATA = 0;

        /// <summary>
        /// サーミスタ設定類を表す定数
        /// </summary>
        public enum Thermistor_Paramater
        {
            /// <summary>
            /// Indexes of the thermistor setting kinds; the class stores each kind in its own
            /// two-entry array rather than by these values.
            /// </summary>
            THERMISTOR_CHANNEL = 0,
            THERMISTOR_TYPE,
            THERMISTOR_R0,
            THERMISTOR_T0,
            THERMISTOR_B,
            THERMISTOR_TABLE,
            UNKNOWN = -1
        }

        public enum Thermistor_Channel
        {
            /// <summary>
            /// Thermistor parameter sets: set 0 serves channels 0..3 and set 1 serves 4..7, as
            /// GetThermistorID maps them. THERMISTOR_NUM (2) sizes the thermistor arrays, so it has
            /// to stay the last entry.
            /// </summary>
            THERMISTOR_CH0TO3 = 0,
            THERMISTOR_CH4TO7,

            THERMISTOR_NUM
        }

        /// <summary>
        /// 温度制御モジュールの、OPERANDを作成する場所を
        /// 表す識別子を保持する列挙型
        /// </summary>
        public enum OperandIndex
        {
            /// <summary>
            /// Operand slot numbers on a RunAccess element, in the order SetParamaterOfRUNA fills
            /// them.
            /// </summary>
            OPE_READ_WRITE = 0,             // Read/Write
            OPE_PLC_DATA,                   // PLC Data
            OPE_STATUS,                     // Status
            OPE_MODULE_NUM,                 // Module Number
            OPE_DATA_ADD,                   // Data Address
            OPE_BYTE,                       // Bytes
        }

        public enum Thermistor_Type
        {
            /// <summary>
            /// NTC sets are configured by R0, T0 and B, PTC sets by a table number. This is why the
            /// R0/T0/B validators pass any PTC set and AppendMnemonics writes different words per
            /// type.
            /// </summary>
            THERMISTOR_NTC = 0,
            THERMISTOR_PTC = 1,
            UNKNOWN = -1
        }

        public enum Thermistor_Table
        {
            /// <summary>
            /// THERMISTOR_NOUSE is the stored default table number 0. Table numbers are kept
            /// 0-based and are shown and written as number + 1.
            /// </summary>
            THERMISTOR_NOUSE = 0,
            UNKNOWN = -1
        }

        /// <summary>
        /// Thermistor settings per set (index 0 for channels 0..3, index 1 for 4..7).
        /// AppendMnemonics writes them to the module only when the kind is FC4A_J8AT1.
        /// </summary>
        Thermistor_Type[] ThermistorType = new Thermistor_Type[(int)Thermistor_Channel.THERMISTOR_NUM];
        int[] ThermistorR0 = new int[(int)Thermistor_Channel.THERMISTOR_NUM];
        int[] ThermistorT0 = new int[(int)Thermistor_Channel.THERMISTOR_NUM];
        int[] ThermistorB = new int[(int)Thermistor_Channel.THERMISTOR_NUM];
        int[] ThermistorTable = new int[(int)Thermistor_Channel.THERMISTOR_NUM];

        /// <summary>
        /// Source of the localized strings for module names, magnification labels and validation
        /// messages.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default; // ML情報
        /// <summary>
        /// Base operand of the module's register area. Every register address used in
        /// AppendMnemonics, GetDataOperand and GetStatusOperand is derived by offsetting this
        /// value.
        /// </summary>
        public string StrOperand
        {
            get
            {
                return this.m_strOperand;
            }
            set
            {
                this.m_strOperand = value;
            }
        }

        /// <summary>
        /// When false, AppendMnemonics returns without emitting anything for this module.
        /// </summary>
        private bool m_nEnabled = true;			// 設定情報が有効なのか
        string m_strOperand;

        /// <summary>
        /// Non-zero enables the extra RunAccess write of the measured-value tolerances for J4CN1
        /// and J8C1 in AppendMnemonics.
        /// </summary>
        private int analogInputErrorSettingsCheck = 0;
        public bool IsBlankOperand { get; set; }
        /// <summary>
        /// The two tolerances are written as one value, (minimum &lt;&lt; 4) | maximum; a minimum
        /// of 2 and a maximum of 5 give 0x25, which is 37.
        /// </summary>
        private int maximumValueTolerance;
        private int minimumValueTolerance;

        //初期化処理
        public ValterenAnalogModule()
        {
            // New instances start enabled with the FC4A_L03A1 defaults. The base operand stays
            // null until SetDRallocation or StrOperand assigns it.
            this.m_nEnabled = true;
            InitializeParam();
        }

        //コピーコンストラクタ
        public ValterenAnalogModule(ValterenAnalogModule module)
        {
            // Copies each array element by element into arrays the field initializers have already
            // allocated, so later edits to either instance do not reach the other. The kind is
            // assigned directly, so SetModuleType's adjustments do not run, and InitializeParam is
            // not called.
            this.analogType = module.analogType ;
            module.DataMag.CopyTo(this.DataMag, 0);
            module.DataType.CopyTo(this.DataType, 0);
            module.FilterValue.CopyTo(this.FilterValue, 0);
            this.globalStringBuffer = module.globalStringBuffer;
            this.m_nEnabled = module.m_nEnabled;
            this.m_strOperand = module.m_strOperand;
            module.MaximumValue.CopyTo(this.MaximumValue, 0);
            module.MinimumValue.CopyTo(this.MinimumValue, 0);
            module.SignalType.CopyTo(this.SignalType, 0);
            module.ThermistorB.CopyTo(this.ThermistorB, 0);
            module.ThermistorR0.CopyTo(this.ThermistorR0, 0);
            module.ThermistorT0.CopyTo(this.ThermistorT0, 0);
            module.ThermistorTable.CopyTo(this.ThermistorTable, 0);
            module.ThermistorType.CopyTo(this.ThermistorType, 0);
            this.analogInputErrorSettingsCheck = module.analogInputErrorSettingsCheck;
            this.maximumValueTolerance = module.maximumValueTolerance;
            this.minimumValueTolerance = module.minimumValueTolerance;
        }

        /// <summary>
        /// パラメータを初期化します。 
        /// </summary>
        public void InitializeParam()
        {
            // Assigns the kind directly instead of calling SetModuleType, so no per-kind
            // adjustment or UpdateRange runs. The loop then sets every channel to voltage input,
            // binary data, x1 and 0..4095, the same range UpdateRange gives FC4A_L03A1 binary
            // channels. The base operand and tolerance settings are left as they are.
            analogType = Analog_Module_Type.FC4A_L03A1;
            for (int i = 0; i < DF_ANALOG_MODULE_TABLE_NUM; i++)
            {
                SignalType[i] = Signal_Type.VOLTAGE_INPUT;
                FilterValue[i] = 0;
                DataType[i] = Data_Type.BINARY_DATA;
                DataMag[i] = Magnification.MAG_X1;
                MinimumValue[i] = DATA_12BIT_MIN;
                MaximumValue[i] = DATA_12BIT_MAX;
            }
            for (int ch = 0; ch < (int)Thermistor_Channel.THERMISTOR_NUM; ch++)
            {
                // Both thermistor sets go back to NTC with zero R0, T0 and B and table 0.
                ThermistorType[ch] = Thermistor_Type.THERMISTOR_NTC;
                ThermistorR0[ch] = 0x0000;
                ThermistorT0[ch] = 0x0000;
                ThermistorB[ch] = 0x0000;
                ThermistorTable[ch] = (int)Thermistor_Table.THERMISTOR_NOUSE;
            }
        }

        /// <summary>
        /// このモジュールが有効かどうか判定する。
        /// </summary>
        /// <returns></returns>
        public bool GetEnabled()
        {
            // Read by AppendMnemonics before anything else, so a disabled module produces no
            // output.
            return m_nEnabled;
        }

        /// <summary>
        /// モジュールの有効/無効を設定する
        /// </summary>
        /// <param name="nEnabled"></param>
        public void SetEnabled(bool nEnabled)
        {
            m_nEnabled = nEnabled;
        }

        /// <summary>
        /// アナログ モジュールの種別を取得する
        /// </summary>
        /// <returns></returns>
        public Analog_Module_Type GetModuleType()
        {
            // The kind set by SetModuleType, SetModuleFileType, InitializeParam or the copy
            // constructor.
            return analogType;
        }

        /// <summary>
        /// モジュール種別を表す文字列を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetModuleTypeStr()
        {
            // Localized display name for the current kind. The Modbus kinds match no case, so the
            // empty string from the first line is returned.
            string globalCompareBuffer = string.Empty;
            switch (this.GetModuleType())
            {
                case Analog_Module_Type.FC4A_L03A1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_L03A1");
                        break;
                    }

                case Analog_Module_Type.FC4A_L03AP1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_L03AP1");
                        break;
                    }

                case Analog_Module_Type.FC4A_J2A1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_J2A1");
                        break;
                    }

                case Analog_Module_Type.FC4A_K1A1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_K1A1");
                        break;
                    }

                case Analog_Module_Type.FC4A_J4CN1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_J4CN1");
                        break;
                    }

                case Analog_Module_Type.FC4A_J8C1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_J8C1");
                        break;
                    }

                case Analog_Module_Type.FC4A_J8AT1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_J8AT1");
                        break;
                    }

                case Analog_Module_Type.FC4A_K2C1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_K2C1");
                        break;
                    }
                case Analog_Module_Type.FC4A_K4A1:
                    {
                        globalCompareBuffer = xmlResourceManager.GetMLString("IDS_ANALOG_K4A1");
                        break;
                    }
            }
            return globalCompareBuffer;
        }

        /// <summary>
        /// アナログ入力エラー設定チェックボックスにチェックが入っているかを取得する
        /// </summary>
        /// <returns></returns>
        public int GetAnalogInputErrorSettingsCheck()
        {
            // The flag is an int rather than a bool; AppendMnemonics treats any non-zero value as
            // checked.
            return analogInputErrorSettingsCheck;
        }

        /// <summary>
        /// アナログ入力エラー設定チェックボックスにチェックが入っているかをセットする
        /// </summary>
        /// <param name="isCheck"></param>
        public void SetAnalogInputErrorSettingsCheck(int isCheck)
        {
            // Stored as given; AppendMnemonics compares it only against zero.
            this.analogInputErrorSettingsCheck = isCheck;
        }

        /// <summary>
        /// 測定値上限公差を取得する
        /// </summary>
        /// <returns></returns>
        public int GetMaximumValueTolerance()
        {
            // Packed into the upper nibble position together with the maximum when AppendMnemonics
            // writes the tolerances.
            return this.maximumValueTolerance;
        }

        /// <summary>
        /// 測定値上限公差をセットする
        /// </summary>
        /// <param name="maximumValueTolerance"></param>
        public void SetMaximumValueTolerance(int maximumValueTolerance)
        {
            // Stored without a range check; AppendMnemonics ORs it into the low bits of the packed
            // tolerance value.
            this.maximumValueTolerance = maximumValueTolerance;
        }

        /// <summary>
        /// 測定値下限公差を取得する
        /// </summary>
        /// <returns></returns>
        public int GetMinimumValueTolerance()
        {
            return this.minimumValueTolerance;
        }

        /// <summary>
        /// 測定値下限公差をセットする
        /// </summary>
        /// <param name="minimumValueTolerance"></param>
        public void SetMinimumValueTolerance(int minimumValueTolerance)
        {
            this.minimumValueTolerance = minimumValueTolerance;
        }

        /// <summary>
        /// アナログ モジュールの種別を設定する
        /// </summary>
        /// <param name="analogtype"></param>
        public void SetModuleType(Analog_Module_Type analogtype)
        {
            // analogType is stored first because SetSignalType, SetDataType, SetDataMag and
            // UpdateRange below read the kind through GetModuleType and must already see the new
            // one. Each case then adjusts the channel settings the new kind cannot use, always
            // through a setter so the range is recomputed.
            analogType = analogtype;
            switch (analogtype)
            {
                // For these kinds the loop runs over all eight channels. Only voltage and current
                // signals are kept; other signals become voltage input, except that NOT_USED stays
                // on K2C1, J8C1 and K4A1. The inner checks read analogType, which already equals
                // analogtype.
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_J8C1:
                case Analog_Module_Type.FC4A_K1A1:
                case Analog_Module_Type.FC4A_K2C1:
                case Analog_Module_Type.FC4A_K4A1:
                    for (int i = 0; i < DF_ANALOG_MODULE_TABLE_NUM; i++)
                    {
                        if ((SignalType[i] == Signal_Type.VOLTAGE_INPUT) 
                            || (SignalType[i] == Signal_Type.CURRENT_INPUT))
                        {
                        }
                        else
                        {
                            if ((analogtype == Analog_Module_Type.FC4A_K2C1) && (SignalType[i] == Signal_Type.NOT_USED))
                            {
                            }
                            else
                            {
                                if ((analogType == Analog_Module_Type.FC4A_J8C1) && (SignalType[i] == Signal_Type.NOT_USED))
                                {
                                }
                                else
                                {
                                    if ((analogType == Analog_Module_Type.FC4A_K4A1) && (SignalType[i] == Signal_Type.NOT_USED))
                                    {}
                                    else
                                    {
                                        SetSignalType(i, Signal_Type.VOLTAGE_INPUT);
                                    }
                                }
                            }
                        }
                        // Formats other than binary and optional range become binary, which also
                        // recomputes the range.
                        if ((DataType[i] == Data_Type.BINARY_DATA) || (DataType[i] == Data_Type.OPTIONAL_RANGE))
                        {
                        }
                        else
                        {
                            SetDataType(i, Data_Type.BINARY_DATA);
                        }
                    }
                    break;

                case Analog_Module_Type.FC4A_L03AP1:
                    // Channels 0 and 1 of this kind accept only TYPE_K, TYPE_J, TYPE_T or PT_100.
                    // Voltage, current and any signal ordered after PT_100 become TYPE_K.
                    for (int i = 0; i < 2; i++)
                    {
                        if ((SignalType[i] == Signal_Type.VOLTAGE_INPUT) || (SignalType[i] == Signal_Type.CURRENT_INPUT))
                        {
                            SetSignalType(i, Signal_Type.TYPE_K);
                        }
                        if (SignalType[i] > Signal_Type.PT_100)
                        {
                            SetSignalType(i, Signal_Type.TYPE_K);
                        }
                    }
                    // Channel 2 of this kind accepts only voltage or current signals with binary
                    // or optional-range data, and is adjusted like the channels of the group
                    // above.
                    if ((SignalType[2] == Signal_Type.VOLTAGE_INPUT) || (SignalType[2] == Signal_Type.CURRENT_INPUT))
                    {
                    }
                    else
                    {
                        SetSignalType(2, Signal_Type.VOLTAGE_INPUT);
                    }
                    if ((DataType[2] == Data_Type.BINARY_DATA) || (DataType[2] == Data_Type.OPTIONAL_RANGE))
                    {
                    }
                    else
                    {
                        SetDataType(2, Data_Type.BINARY_DATA);
                    }

                    break;

                // This kind allows binary, optional range, Celsius and Fahrenheit, and any other
                // format becomes binary. UpdateRange then runs for every channel even when nothing
                // changed, so ranges computed under the previous kind are replaced by this kind's.
                case Analog_Module_Type.FC4A_J4CN1:
                    for (int i = 0; i < DF_ANALOG_MODULE_TABLE_NUM; i++)
                    {
                        if ((DataType[i] == Data_Type.BINARY_DATA) || (DataType[i] == Data_Type.OPTIONAL_RANGE)
                            || (DataType[i] == Data_Type.CELSIUS) || (DataType[i] == Data_Type.FAHRENHEIT))
                        {
                        }
                        else
                        {
                            SetDataType(i, Data_Type.BINARY_DATA);
                        }
                        UpdateRange(i);
                    }
                    break;

                // Channels whose thermistor set is PTC are switched from Celsius or Fahrenheit to
                // binary. Channels 0..3 follow set 0 and channels 4..7 follow set 1.
                case Analog_Module_Type.FC4A_J8AT1:
                    for (int ch = 0; ch < DF_ANALOG_MODULE_TABLE_NUM; ch++)
                    {
                        if (GetThermistorType(GetThermistorID(ch)) == Thermistor_Type.THERMISTOR_PTC)
                        {
                            if ((DataType[ch] == Data_Type.CELSIUS) || (DataType[ch] == Data_Type.FAHRENHEIT))
                            {
                                SetDataType(ch, Data_Type.BINARY_DATA);
                            }
                        }
                    }

                    break;
            }
            // Every kind except J4CN1, the Modbus kinds included, is reset to x1 on all eight
            // channels, each through SetDataMag and so through UpdateRange. J4CN1 keeps its
            // per-channel magnifications.
            if (analogtype != Analog_Module_Type.FC4A_J4CN1)
            {
                for (int i = 0; i < DF_ANALOG_MODULE_TABLE_NUM; i++)
                {
                    SetDataMag(i, Magnification.MAG_X1);
                }
            }

        }

        /// <summary>
        /// 温度制御モジュールのグループ分け(グループ構成する or 独立モジュール)を判定する
        /// </summary>
        public int IsModuleGroup()
        {
            // J4CN1, J8C1, J8AT1, K2C1 and K4A1 return GROUP_INDEPENDENT. L03A1, L03AP1, J2A1,
            // K1A1 and the Modbus kinds return GROUP_FIRST. AppendMnemonics uses the result to
            // choose the register layout and whether RunAccess instructions are emitted.
            Analog_Module_Type moduletype = this.GetModuleType();
            if ((moduletype == Analog_Module_Type.FC4A_J4CN1) ||
                (moduletype == Analog_Module_Type.FC4A_J8C1) ||
                (moduletype == Analog_Module_Type.FC4A_J8AT1) ||
                (moduletype == Analog_Module_Type.FC4A_K2C1) ||
                (moduletype == Analog_Module_Type.FC4A_K4A1))
            {
                return (int)Module_Group.GROUP_INDEPENDENT;
            }
            return (int)Module_Group.GROUP_FIRST;
        }

        /// <summary>
        /// アナログ モジュールの種別を取得する
        /// </summary>
        /// <returns></returns>
        public Analog_Module_Type_for_File GetModuleFileType()
        {
            // Maps by name rather than by value because the two enums are ordered differently;
            // FC4A_K1A1 (6) becomes FC4A_FILE_K1A1 (3). Kinds with no case fall through to
            // UNKNOWN_TYPE.
            switch (this.GetModuleType())
            {
                case Analog_Module_Type.FC4A_L03A1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_L03A1;
                    }
                case Analog_Module_Type.FC4A_L03AP1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_L03AP1;
                    }
                case Analog_Module_Type.FC4A_J2A1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_J2A1;
                    }
                case Analog_Module_Type.FC4A_K1A1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_K1A1;
                    }
                case Analog_Module_Type.FC4A_J4CN1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_J4CN1;
                    }
                case Analog_Module_Type.FC4A_J8C1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_J8C1;
                    }
                case Analog_Module_Type.FC4A_J8AT1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_J8AT1;
                    }
                case Analog_Module_Type.FC4A_K2C1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_K2C1;
                    }
                case Analog_Module_Type.FC4A_K4A1:
                    {
                        return Analog_Module_Type_for_File.FC4A_FILE_K4A1;
                    }
            }
            return Analog_Module_Type_for_File.UNKNOWN_TYPE;
        }

        /// <summary>
        /// アナログ モジュールの種別を設定する
        /// </summary>
        /// <param name="nModuleFileID"></param>
        public void SetModuleFileType(Analog_Module_Type_for_File nModuleFileID)
        {
            // Goes through SetModuleType, so channel settings already held are adjusted to the
            // loaded kind. An unmatched code such as UNKNOWN_TYPE leaves the kind and all settings
            // unchanged.
            switch (nModuleFileID)
            {
                case Analog_Module_Type_for_File.FC4A_FILE_L03A1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_L03A1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_L03AP1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_L03AP1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_J2A1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_J2A1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_K1A1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_K1A1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_J4CN1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_J4CN1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_J8C1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_J8C1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_J8AT1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_J8AT1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_K2C1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_K2C1);
                        break;
                    }
                case Analog_Module_Type_for_File.FC4A_FILE_K4A1:
                    {
                        this.SetModuleType(Analog_Module_Type.FC4A_K4A1);
                        break;
                    }
            }
        }

        /// <summary>
        /// チャンネル設定を行う文字列を返す
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public string GetChannelStr(int nChannel)
        {
            // Channel label for the given kind. The two-input-one-output group labels channels 0
            // and 1 as inputs with their number and channel 2 as the fixed output text, without
            // asking IsChannelValid. The other kinds label only channels IsChannelValid accepts,
            // as inputs or, for K2C1 and K4A1, as outputs. Anything else returns an empty string.
            // Formatted labels are also left in globalStringBuffer.
            switch (GetModuleType())
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K1A1:
                    {
                        if ((0 <= nChannel) && (nChannel <= 1))
                        {
                            globalStringBuffer = string.Format("IN (CH{0}", nChannel);
                            return globalStringBuffer;
                        }
                        else if (nChannel == 2)
                        {
                            return ("OUT (CH0)");
                        }
                        break;
                    }
                case Analog_Module_Type.FC4A_J4CN1:
                case Analog_Module_Type.FC4A_J8C1:
                case Analog_Module_Type.FC4A_J8AT1:
                    {
                        if (IsChannelValid(nChannel))
                        {
                            globalStringBuffer = string.Format("IN (CH{0}", nChannel);
                            return globalStringBuffer;
                        }
                        break;
                    }
                case Analog_Module_Type.FC4A_K2C1:
                case Analog_Module_Type.FC4A_K4A1:
                    {
                        if (IsChannelValid(nChannel))
                        {
                            globalStringBuffer = string.Format("OUT (CH{0}", nChannel);
                            return globalStringBuffer;
                        }
                        break;
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// フィルタ設定を取得する(Base)
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public int GetFilterValue(int nChannel)
        {
            // No range or kind check; the stored value is returned even for kinds on which
            // SetFilterValue ignores writes.
            return FilterValue[nChannel];
        }

        /// <summary>
        /// フィルタ設定をセットする
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="nValue"></param>
        public void SetFilterValue(int nChannel, int nValue)
        {
            // Only J4CN1, J8C1, J8AT1 and K2C1 store a filter value. For every other kind the call
            // is silently ignored and the previous value remains.
            Analog_Module_Type type = this.GetModuleType();
            if ((type == Analog_Module_Type.FC4A_J4CN1) || (type == Analog_Module_Type.FC4A_J8C1)
            || (type == Analog_Module_Type.FC4A_J8AT1) || (type == Analog_Module_Type.FC4A_K2C1))
            {
                FilterValue[nChannel] = nValue;
            }
        }

        /// <summary>
        /// フィルタ設定が適切かどうか判定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsFilterValueValid(int nChannel, ref string error)
        {
            // The listed kinds have no filter check and always pass. For J4CN1, J8C1, J8AT1, K2C1
            // and the Modbus kinds the stored value must lie in 0..255. The error string is
            // written only on failure and left as it was on success.
            switch (GetModuleType())
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K1A1:
                case Analog_Module_Type.FC4A_K4A1:
                    {
                        return true;
                    }
            }

            bool valid = true;
            if ((GetFilterValue(nChannel) < FILTER_VALUE_MIN) || (FILTER_VALUE_MAX < GetFilterValue(nChannel)))
            {
                valid = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), FILTER_VALUE_MIN, FILTER_VALUE_MAX);
                error = globalStringBuffer;
            }
            return valid;
        }

        /// <summary>
        /// フィルタ設定機能が有効なモジュールかどうか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsEnableFilter()
        {
            // Returns true for J4CN1, J8C1, J8AT1 and the three Modbus kinds, and false for the
            // six kinds listed.
            Analog_Module_Type type = GetModuleType();
            if ((type == Analog_Module_Type.FC4A_L03A1) ||
                (type == Analog_Module_Type.FC4A_L03AP1) ||
                (type == Analog_Module_Type.FC4A_J2A1) ||
                (type == Analog_Module_Type.FC4A_K1A1) ||
                (type == Analog_Module_Type.FC4A_K2C1) ||
                (type == Analog_Module_Type.FC4A_K4A1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力値境界値を更新
        /// </summary>
        /// <param name="nChannel"></param>
        public void UpdateRange(int nChannel)
        {
            // Recomputes one channel's MinimumValue and MaximumValue from its kind, signal, format
            // and magnification. For OPTIONAL_RANGE no branch assigns anything, so user-set limits
            // survive. SetSignalType, SetDataType and SetDataMag call this after storing their
            // value.
            int nDataMag;
            Analog_Module_Type type = GetModuleType();
            switch (type)
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                case Analog_Module_Type.FC4A_J2A1:
                case Analog_Module_Type.FC4A_K1A1:
                    {
                        // The fixed column 1 means these kinds use the x10 temperature ranges
                        // whatever magnification is stored; TYPE_J Celsius gives 0..12000.
                        int REP_3_CH = 1;		// 0CH or 1CH or 2CHを示す値
                        // An unused channel is reset to voltage input, binary, x1 and filter 0
                        // before its range is set, so on these kinds NOT_USED does not survive a
                        // range update.
                        if (SignalType[nChannel] == Signal_Type.NOT_USED)
                        {
                            FilterValue[nChannel] = 0x0000;
                            SignalType[nChannel] = Signal_Type.VOLTAGE_INPUT;
                            DataType[nChannel] = Data_Type.BINARY_DATA;
                            DataMag[nChannel] = Magnification.MAG_X1;
                        }
                        if (DataType[nChannel] == Data_Type.BINARY_DATA)
                        {
                            MinimumValue[nChannel] = DATA_12BIT_MIN;
                            MaximumValue[nChannel] = DATA_12BIT_MAX;
                        }
                        else if (DataType[nChannel] == Data_Type.CELSIUS)
                        {
                            // Signals with no row of their own, such as voltage or current, fall
                            // to the TYPE_K row through the shared default label.
                            switch (SignalType[nChannel])
                            {
                                case Signal_Type.TYPE_K:
                                default:
                                    MinimumValue[nChannel] = TYPE_K_CELSIUS_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_K_CELSIUS_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.TYPE_J:
                                    MinimumValue[nChannel] = TYPE_J_CELSIUS_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_J_CELSIUS_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.TYPE_T:
                                    MinimumValue[nChannel] = TYPE_T_CELSIUS_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_T_CELSIUS_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.PT_100:
                                    MinimumValue[nChannel] = PT_100_CELSIUS_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = PT_100_CELSIUS_MAX[REP_3_CH];
                                    break;
                            }
                        }
                        else if (DataType[nChannel] == Data_Type.FAHRENHEIT)
                        {
                            // Same selection as the Celsius branch, using the Fahrenheit rows at
                            // column 1; TYPE_T gives 320..7520.
                            switch (SignalType[nChannel])
                            {
                                case Signal_Type.TYPE_K:
                                default:
                                    MinimumValue[nChannel] = TYPE_K_FAHRENHEIT_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_K_FAHRENHEIT_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.TYPE_J:
                                    MinimumValue[nChannel] = TYPE_J_FAHRENHEIT_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_J_FAHRENHEIT_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.TYPE_T:
                                    MinimumValue[nChannel] = TYPE_T_FAHRENHEIT_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = TYPE_T_FAHRENHEIT_MAX[REP_3_CH];
                                    break;

                                case Signal_Type.PT_100:
                                    MinimumValue[nChannel] = PT_100_FAHRENHEIT_MIN[REP_3_CH];
                                    MaximumValue[nChannel] = PT_100_FAHRENHEIT_MAX[REP_3_CH];
                                    break;
                            }
                        }

                        break;
                    }

                case Analog_Module_Type.FC4A_J4CN1:
                case Analog_Module_Type.FC4A_J8C1:
                case Analog_Module_Type.FC4A_K2C1:
                case Analog_Module_Type.FC4A_K4A1:
                    // For these kinds NOT_USED stays as the signal, but the channel's format is
                    // forced to binary at x1 and the filter is left alone.
                    if (SignalType[nChannel] == Signal_Type.NOT_USED)
                    {
                        DataType[nChannel] = Data_Type.BINARY_DATA;
                        DataMag[nChannel] = Magnification.MAG_X1;
                    }
                    // At x100 only the maximum is derived, from the current minimum. Celsius gives
                    // 50000 when the minimum is exactly 1 and 32767 otherwise; Fahrenheit gives
                    // 65535 or 32767. Other formats keep their limits. SetMinimumValue re-runs
                    // this method in the x100 case, so the maximum follows a changed minimum.
                    nDataMag = (int)GetDataMag(nChannel);

                    //データ倍率==100時
                    if (nDataMag == (int)Magnification.MAG_X100)
                    {
                        if (DataType[nChannel] == Data_Type.CELSIUS)
                        {
                            if (MinimumValue[nChannel] == 1)
                            {
                                MaximumValue[nChannel] = X100_CELSIUS_HI_MAX;
                            }
                            else
                            {
                                MaximumValue[nChannel] = X100_CELSIUS_LOW_MAX;
                            }
                        }
                        else if ((DataType[nChannel] == Data_Type.FAHRENHEIT))
                        {
                            if (MinimumValue[nChannel] == 1)
                            {
                                MaximumValue[nChannel] = X100_FAHRENHEIT_HI_MAX;
                            }
                            else
                            {
                                MaximumValue[nChannel] = X100_FAHRENHEIT_LOW_MAX;
                            }
                        }
                    }
                    else if (DataType[nChannel] == Data_Type.BINARY_DATA)
                    {
                        // Binary ranges depend on kind and signal: K2C1 voltage -25000..25000,
                        // J4CN1 PT_100 or NI_100 0..6000, J4CN1 PT_1000 or NI_1000 0..60000, K4A1
                        // 0..4095, and anything else 0..50000.
                        if ((GetModuleType() == Analog_Module_Type.FC4A_K2C1) && (SignalType[nChannel] == Signal_Type.VOLTAGE_INPUT))
                        {
                            MinimumValue[nChannel] = DATA_16BIT_K2C1_MIN;
                            MaximumValue[nChannel] = DATA_16BIT_K2C1_MAX;
                        }
                        else if ((GetModuleType() == Analog_Module_Type.FC4A_J4CN1)
                            && ((SignalType[nChannel] == Signal_Type.PT_100) || (SignalType[nChannel] == Signal_Type.NI_100)))
                        {
                            MinimumValue[nChannel] = DATA_16BIT_H_MIN;
                            MaximumValue[nChannel] = DATA_16BIT_H_MAX;
                        }
                        else if ((GetModuleType() == Analog_Module_Type.FC4A_J4CN1)
                            && ((SignalType[nChannel] == Signal_Type.PT_1000) || (SignalType[nChannel] == Signal_Type.NI_1000)))
                        {
                            MinimumValue[nChannel] = DATA_16BIT_T_MIN;
                            MaximumValue[nChannel] = DATA_16BIT_T_MAX;
                        }
                        else if (GetModuleType() == Analog_Module_Type.FC4A_K4A1)
                        {
                            MinimumValue[nChannel] = DATA_12BIT_MIN;
                            MaximumValue[nChannel] = DATA_12BIT_MAX;
                        }
                        else
                        {
                            MinimumValue[nChannel] = DATA_16BIT_MIN;
                            MaximumValue[nChannel] = DATA_16BIT_MAX;
                        }
                    }
                    else if (DataType[nChannel] == Data_Type.CELSIUS)
                    {
                        // Magnification here is x1 or x10, since x100 was taken by the first
                        // branch, so its value indexes the two-column tables directly. PT_1000 at
                        // x10 uses the PT_100 row and gives -1000..5000.
                        switch (SignalType[nChannel])
                        {
                            case Signal_Type.TYPE_K:
                            default:
                                MinimumValue[nChannel] = TYPE_K_CELSIUS_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_K_CELSIUS_MAX[nDataMag];
                                break;

                            case Signal_Type.TYPE_J:
                                MinimumValue[nChannel] = TYPE_J_CELSIUS_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_J_CELSIUS_MAX[nDataMag];
                                break;

                            case Signal_Type.TYPE_T:
                                MinimumValue[nChannel] = TYPE_T_CELSIUS_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_T_CELSIUS_MAX[nDataMag];
                                break;

                            case Signal_Type.PT_100:
                            case Signal_Type.PT_1000:
                            case Signal_Type.NI_100:
                            case Signal_Type.NI_1000:
                                MinimumValue[nChannel] = PT_100_CELSIUS_MIN[nDataMag];
                                MaximumValue[nChannel] = PT_100_CELSIUS_MAX[nDataMag];
                                break;
                        }
                    }
                    else if (DataType[nChannel] == Data_Type.FAHRENHEIT)
                    {
                        // Fahrenheit counterpart of the Celsius switch. NI_100 at x1 uses the
                        // PT_100 row and gives -148..932.
                        switch (SignalType[nChannel])
                        {
                            case Signal_Type.TYPE_K:
                            default:
                                MinimumValue[nChannel] = TYPE_K_FAHRENHEIT_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_K_FAHRENHEIT_MAX[nDataMag];
                                break;

                            case Signal_Type.TYPE_J:
                                MinimumValue[nChannel] = TYPE_J_FAHRENHEIT_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_J_FAHRENHEIT_MAX[nDataMag];
                                break;

                            case Signal_Type.TYPE_T:
                                MinimumValue[nChannel] = TYPE_T_FAHRENHEIT_MIN[nDataMag];
                                MaximumValue[nChannel] = TYPE_T_FAHRENHEIT_MAX[nDataMag];
                                break;

                            case Signal_Type.PT_100:
                            case Signal_Type.PT_1000:
                            case Signal_Type.NI_100:
                            case Signal_Type.NI_1000:
                                MinimumValue[nChannel] = PT_100_FAHRENHEIT_MIN[nDataMag];
                                MaximumValue[nChannel] = PT_100_FAHRENHEIT_MAX[nDataMag];
                                break;
                        }
                    }
                    break;

                case Analog_Module_Type.FC4A_J8AT1:
                    // J8AT1 resets NOT_USED to voltage, binary, x1 and filter 0, like the
                    // first-group kinds, then uses literal ranges instead of the tables.
                    if (SignalType[nChannel] == Signal_Type.NOT_USED)
                    {
                        FilterValue[nChannel] = 0x0000;
                        SignalType[nChannel] = Signal_Type.VOLTAGE_INPUT;
                        DataType[nChannel] = Data_Type.BINARY_DATA;
                        DataMag[nChannel] = Magnification.MAG_X1;
                    }

                    // Binary data is 0..0x0FA0, which is 0..4000.
                    if (DataType[nChannel] == Data_Type.BINARY_DATA)
                    {
                        MinimumValue[nChannel] = 0x0000;
                        MaximumValue[nChannel] = 0x0FA0;
                    }
                    else if (DataType[nChannel] == Data_Type.CELSIUS)
                    {
                        // Celsius gives -50..150 at x1 and -500..1500 at x10. x100 falls to the x1
                        // row through the default label.
                        switch (GetDataMag(nChannel))
                        {
                            case Magnification.MAG_X1:
                            default:
                                MinimumValue[nChannel] = -50;
                                MaximumValue[nChannel] = 150;
                                break;

                            case Magnification.MAG_X10:
                                MinimumValue[nChannel] = -500;
                                MaximumValue[nChannel] = 1500;
                                break;
                        }
                    }
                    else if (DataType[nChannel] == Data_Type.FAHRENHEIT)
                    {
                        // Fahrenheit gives -58..302 at x1 and -580..3020 at x10, with x100 again
                        // on the x1 row.
                        switch (GetDataMag(nChannel))
                        {
                            case Magnification.MAG_X1:
                            default:
                                MinimumValue[nChannel] = -58;
                                MaximumValue[nChannel] = 302;
                                break;

                            case Magnification.MAG_X10:
                                MinimumValue[nChannel] = -580;
                                MaximumValue[nChannel] = 3020;
                                break;
                        }
                    }
                    else if (DataType[nChannel] == Data_Type.RESISTANCE)
                    {
                        // Resistance data on J8AT1 is 0..10000 at any magnification.
                        MinimumValue[nChannel] = 0x0000;
                        MaximumValue[nChannel] = 10000;
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// 入力区分を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public Signal_Type GetSignalType(int nChannel)
        {
            // No range check; channel must be 0..7.
            return SignalType[nChannel];
        }

        /// <summary>
        /// 入力区分を設定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="signaltype"></param>
        public void SetSignalType(int nChannel, Signal_Type signaltype)
        {
            // Only J4CN1 adjusts other settings here. Switching to voltage or current from any
            // signal ordered after CURRENT_INPUT drops the magnification to x1, and Celsius or
            // Fahrenheit becomes binary. Switching to a thermocouple drops x100 to x1. These
            // changes are made before the new signal is stored, so the UpdateRange call below sees
            // the final combination.
            if (GetModuleType() == Analog_Module_Type.FC4A_J4CN1)
            {
                if ((signaltype == Signal_Type.VOLTAGE_INPUT) || (signaltype == Signal_Type.CURRENT_INPUT))
                {
                    if (SignalType[nChannel] > Signal_Type.CURRENT_INPUT)
                    {
                        DataMag[nChannel] = Magnification.MAG_X1;
                    }

                    if ((DataType[nChannel] == Data_Type.CELSIUS) || (DataType[nChannel] == Data_Type.FAHRENHEIT))
                    {
                        DataType[nChannel] = Data_Type.BINARY_DATA;
                    }
                }
                else if ((signaltype == Signal_Type.TYPE_K) || (signaltype == Signal_Type.TYPE_J) || (signaltype == Signal_Type.TYPE_T))
                {
                    if (DataMag[nChannel] == Magnification.MAG_X100)
                    {
                        DataMag[nChannel] = Magnification.MAG_X1;
                    }
                }
            }
            // The signal is stored for every kind without checking it against the kind, then the
            // range is recomputed.
            SignalType[nChannel] = signaltype;
            UpdateRange(nChannel);
        }

        /// <summary>
        /// データ方式を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public Data_Type GetDataType(int nChannel)
        {
            return DataType[nChannel];
        }

        /// <summary>
        /// データ方式を設定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="datatype"></param>
        public void SetDataType(int nChannel, Data_Type datatype)
        {
            // On J4CN1, moving from Celsius or Fahrenheit to binary or optional range resets the
            // magnification to x1 before the new format is stored and the range recomputed.
            if ((GetModuleType() == Analog_Module_Type.FC4A_J4CN1) && ((datatype == Data_Type.BINARY_DATA) || (datatype == Data_Type.OPTIONAL_RANGE)))
            {
                if ((DataType[nChannel] == Data_Type.CELSIUS) || (DataType[nChannel] == Data_Type.FAHRENHEIT))
                {
                    DataMag[nChannel] = Magnification.MAG_X1;
                }
            }
            DataType[nChannel] = datatype;
            UpdateRange(nChannel);
        }

        /// <summary>
        /// データ倍率を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public Magnification GetDataMag(int nChannel)
        {
            return DataMag[nChannel];
        }

        /// <summary>
        /// データ倍率を表す文字列を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public string GetDataMagStr(int nChannel)
        {
            // Localized label for the channel's magnification. A value outside the three members
            // returns an empty string.
            switch (GetDataMag(nChannel))
            {
                case Magnification.MAG_X1:
                    {
                        return xmlResourceManager.GetMLString("IDS_ANST_MAG_x1");
                    }
                case Magnification.MAG_X10:
                    {
                        return xmlResourceManager.GetMLString("IDS_ANST_MAG_x10");
                    }
                case Magnification.MAG_X100:
                    {
                        return xmlResourceManager.GetMLString("IDS_ANST_MAG_x100");
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// データ倍率を設定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="dataMag"></param>
        ///
        public void SetDataMag(int nChannel, Magnification dataMag)
        {
            // Any magnification is stored without a kind check. UpdateRange decides whether it
            // changes the limits; first-group kinds, for example, ignore it.
            DataMag[nChannel] = dataMag;
            UpdateRange(nChannel);
        }

        /// <summary>
        /// データ倍率が100倍かどうかを判定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public bool IsMagnification100(int nChannel)
        {
            // True only on J4CN1 for signals ordered at or after PT_100 with Celsius or Fahrenheit
            // at x100. This is the case in which UpdateRange derives the maximum from the minimum.
            if (GetModuleType() == Analog_Module_Type.FC4A_J4CN1)
            {
                Signal_Type signal = GetSignalType(nChannel);
                Data_Type data = GetDataType(nChannel);
                Magnification datamag = GetDataMag(nChannel);
                if (signal >= Signal_Type.PT_100)
                {
                    if ((data == Data_Type.CELSIUS) || (data == Data_Type.FAHRENHEIT))
                    {
                        if (datamag == Magnification.MAG_X100)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// データ下限値を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        public int GetMinimumValue(int nChannel)
        {
            return MinimumValue[nChannel];
        }

        /// <summary>
        /// データ下限値を設定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="min"></param>
        public void SetMinimumValue(int nChannel, int min)
        {
            // Stored without a check for any format. In the x100 case UpdateRange then derives the
            // matching maximum; a Celsius minimum of 1 sets the maximum to 50000, and any other
            // minimum sets it to 32767.
            MinimumValue[nChannel] = min;
            if (IsMagnification100(nChannel))
            {
                UpdateRange(nChannel);
            }
        }

        /// <summary>
        /// データの下限値が過不足ないかを判定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsMinimumValueValid(int nChannel, ref string error)
        {
            // Only user-defined ranges are checked, and computed ranges always pass. A minimum
            // above the maximum gets its own message first; after that the minimum must lie in
            // -32768..32767. The error string is untouched on success.
            if (GetDataType(nChannel) != Data_Type.OPTIONAL_RANGE)
            {
                return true;
            }
            if (GetMinimumValue(nChannel) > GetMaximumValue(nChannel))
            {
                error = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID");
                return false;
            }
            bool bVaild = true;
            if ((GetMinimumValue(nChannel) < OPTIONAL_RANGE_MIN) ||
                (OPTIONAL_RANGE_MAX < GetMinimumValue(nChannel)) ||
                (GetMinimumValue(nChannel) > GetMaximumValue(nChannel)))
            {
                bVaild = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), OPTIONAL_RANGE_MIN, OPTIONAL_RANGE_MAX);
                error = globalStringBuffer;
            }
            return bVaild;
        }

        /// <summary>
        /// データ上限値を取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public int GetMaximumValue(int nChannel)
        {
            return MaximumValue[nChannel];
        }

        /// <summary>
        /// データ上限値を設定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <param name="max"></param>
        public void SetMaximumValue(int nChannel, int max)
        {
            // Ignored unless the format is OPTIONAL_RANGE, because other formats get their maximum
            // from UpdateRange. SetMinimumValue has no such guard.
            if (DataType[nChannel] == Data_Type.OPTIONAL_RANGE)
            {
                MaximumValue[nChannel] = max;
            }
        }

        /// <summary>
        /// データレジスタを取得する
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public string GetDRallocation(uint nValue)
        {
            // Offset 0 returns the base operand string itself. Any other offset wraps the base in
            // a MonitorOperand and advances it with IncrementOperand. AppendMnemonics asks for
            // offset 2 + ch * 6 for first-group signal words, so channel 1 uses offset 8.
            if (nValue != 0)
            {
                MonitorOperand operand = new MonitorOperand(m_strOperand);
                operand.IncrementOperand(nValue);
                return operand.OperandString;
            }
            else
            {
                return m_strOperand;
            }
        }

        /// <summary>
        /// データレジスタを設定する
        /// </summary>
        /// <param name="strOperand"></param>
        public void SetDRallocation(string strOperand)
        {
            m_strOperand = strOperand;
        }

        /// <summary>
        /// データレジスタのオペランドを返す
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public string GetDataOperand(uint nChannel)
        {
            // Address of a channel's data register. Combined with the offsets in AppendMnemonics,
            // a first-group channel owns six consecutive words: data at 6n, then status, signal,
            // format, minimum and maximum. Independent modules keep their configuration blocks
            // from offset 0 and put data words after them.
            if (nChannel >= 0)
            {
                MonitorOperand operand = new MonitorOperand(m_strOperand);
                if (operand.OperandType == EnumOperandTypes.Constant)
                {
                    // A constant base is offset as a number. The text is cut at the first '.', so
                    // only the integer part is returned; base 100 on J8C1 channel 3 gives 149.
                    double doubleValue = GlobalFunctions.GetFloatConstant(operand.OperandString);
                    switch (GetModuleType())
                    {
                        case Analog_Module_Type.FC4A_L03A1:
                        case Analog_Module_Type.FC4A_L03AP1:
                        case Analog_Module_Type.FC4A_J2A1:
                        case Analog_Module_Type.FC4A_K1A1:
                            // First-group kinds place data at 0, 6 and 12 for channels 0..2. Other
                            // channel numbers just add the channel, and the Modbus kinds add
                            // nothing.
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 0;
                                    break;
                                case 1:
                                    doubleValue += 6;
                                    break;
                                case 2:
                                    doubleValue += 12;
                                    break;
                                default:
                                    doubleValue += nChannel;
                                    break;

                            }
                            break;
                        case Analog_Module_Type.FC4A_J4CN1:
                            // J4CN1 data starts at 46, after the configuration blocks; channel 2
                            // is at 48.
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 46;
                                    break;
                                case 1:
                                    doubleValue += 47;
                                    break;
                                case 2:
                                    doubleValue += 48;
                                    break;
                                case 3:
                                    doubleValue += 49;
                                    break;
                                default:
                                    doubleValue += nChannel;
                                    break;

                            }
                            break;
                        case Analog_Module_Type.FC4A_J8C1:
                        case Analog_Module_Type.FC4A_J8AT1:
                            // The eight-channel kinds use 46..53, directly after J8AT1's
                            // thermistor words at 40..45.
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 46;
                                    break;
                                case 1:
                                    doubleValue += 47;
                                    break;
                                case 2:
                                    doubleValue += 48;
                                    break;
                                case 3:
                                    doubleValue += 49;
                                    break;
                                case 4:
                                    doubleValue += 50;
                                    break;
                                case 5:
                                    doubleValue += 51;
                                    break;
                                case 6:
                                    doubleValue += 52;
                                    break;
                                case 7:
                                    doubleValue += 53;
                                    break;
                                default:
                                    doubleValue += nChannel;
                                    break;

                            }
                            break;
                        case Analog_Module_Type.FC4A_K2C1:
                            // K2C1 data follows its two four-word blocks (0..7) at 8 and 9.
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 8;
                                    break;
                                case 1:
                                    doubleValue += 9;
                                    break;
                                default:
                                    doubleValue += nChannel;
                                    break;

                            }
                            break;
                        case Analog_Module_Type.FC4A_K4A1:
                            // K4A1 data follows its four four-word blocks (0..15) at 16..19.
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 16;
                                    break;
                                case 1:
                                    doubleValue += 17;
                                    break;
                                case 2:
                                    doubleValue += 18;
                                    break;
                                case 3:
                                    doubleValue += 19;
                                    break;
                                default:
                                    doubleValue += nChannel;
                                    break;

                            }
                            break;
                    }
                    return doubleValue.ToString().Split('.')[0];
                }
                else
                {
                    // A register base uses the same offsets, applied with IncrementOperand instead
                    // of arithmetic.
                    switch (GetModuleType())
                    {
                        case Analog_Module_Type.FC4A_L03A1:
                        case Analog_Module_Type.FC4A_L03AP1:
                        case Analog_Module_Type.FC4A_J2A1:
                        case Analog_Module_Type.FC4A_K1A1:
                            switch (nChannel)
                            {
                                case 0:
                                    operand.IncrementOperand((uint)0);
                                    break;
                                case 1:
                                    operand.IncrementOperand((uint)6);
                                    break;
                                case 2:
                                    operand.IncrementOperand((uint)12);
                                    break;
                                default:
                                    operand.IncrementOperand((uint)nChannel);
                                    break;
                            }

                            break;
                        case Analog_Module_Type.FC4A_J4CN1:
                            switch (nChannel)
                            {
                                case 0:
                                    operand.IncrementOperand((uint)46);
                                    break;
                                case 1:
                                    operand.IncrementOperand((uint)47);
                                    break;
                                case 2:
                                    operand.IncrementOperand((uint)48);
                                    break;
                                case 3:
                                    operand.IncrementOperand((uint)49);
                                    break;
                                default:
                                    operand.IncrementOperand((uint)nChannel);
                                    break;
                            }

                            break;
                        case Analog_Module_Type.FC4A_J8C1:
                        case Analog_Module_Type.FC4A_J8AT1:
                            switch (nChannel)
                            {
                                case 0:
                                    operand.IncrementOperand((uint)46);
                                    break;
                                case 1:
                                    operand.IncrementOperand((uint)47);
                                    break;
                                case 2:
                                    operand.IncrementOperand((uint)48);
                                    break;
                                case 3:
                                    operand.IncrementOperand((uint)49);
                                    break;
                                case 4:
                                    operand.IncrementOperand((uint)50);
                                    break;
                                case 5:
                                    operand.IncrementOperand((uint)51);
                                    break;
                                case 6:
                                    operand.IncrementOperand((uint)52);
                                    break;
                                case 7:
                                    operand.IncrementOperand((uint)53);
                                    break;
                                default:
                                    operand.IncrementOperand((uint)nChannel);
                                    break;
                            }

                            break;
                        case Analog_Module_Type.FC4A_K2C1:
                            switch (nChannel)
                            {
                                case 0:
                                    operand.IncrementOperand((uint)8);
                                    break;
                                case 1:
                                    operand.IncrementOperand((uint)9);
                                    break;
                                default:
                                    operand.IncrementOperand((uint)nChannel);
                                    break;
                            }

                            break;
                        case Analog_Module_Type.FC4A_K4A1:
                            switch (nChannel)
                            {
                                case 0:
                                    operand.IncrementOperand((uint)16);
                                    break;
                                case 1:
                                    operand.IncrementOperand((uint)17);
                                    break;
                                case 2:
                                    operand.IncrementOperand((uint)18);
                                    break;
                                case 3:
                                    operand.IncrementOperand((uint)19);
                                    break;
                                default:
                                    operand.IncrementOperand((uint)nChannel);
                                    break;
                            }

                            break;
                    }
                    return operand.OperandString;
                }
            }
            else
            {
                return m_strOperand;
            }
        }

        /// <summary>
        /// Status register of a channel. For first-group kinds it lies one word past the data word
        /// (1, 7, 13). For J4CN1, J8C1 and J8AT1 it lies eight past (54.. after 46..), for K2C1 two
        /// past (10, 11) and for K4A1 four past (20..23). Channels with no case here leave the
        /// address unchanged and return the base itself.
        /// </summary>
        public string GetStatusOperand(int nChannel)
        {
            if (nChannel >= 0)
            {
                MonitorOperand strAdrs = new MonitorOperand(m_strOperand);
                if (strAdrs.OperandType == EnumOperandTypes.Constant)
                {
                    // A constant base is handled numerically as in GetDataOperand; base 100 on
                    // K4A1 channel 2 gives 122.
                    double doubleValue = GlobalFunctions.GetFloatConstant(strAdrs.OperandString);
                    switch (GetModuleType())
                    {
                        case Analog_Module_Type.FC4A_L03A1:
                        case Analog_Module_Type.FC4A_L03AP1:
                        case Analog_Module_Type.FC4A_J2A1:
                        case Analog_Module_Type.FC4A_K1A1:
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 1;
                                    break;
                                case 1:
                                    doubleValue += 7;
                                    break;
                                case 2:
                                    doubleValue += 13;
                                    break;
                            }

                            break;
                        case Analog_Module_Type.FC4A_J4CN1:
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 54;
                                    break;
                                case 1:
                                    doubleValue += 55;
                                    break;
                                case 2:
                                    doubleValue += 56;
                                    break;
                                case 3:
                                    doubleValue += 57;
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_J8C1:
                        case Analog_Module_Type.FC4A_J8AT1:
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 54;
                                    break;
                                case 1:
                                    doubleValue += 55;
                                    break;
                                case 2:
                                    doubleValue += 56;
                                    break;
                                case 3:
                                    doubleValue += 57;
                                    break;
                                case 4:
                                    doubleValue += 58;
                                    break;
                                case 5:
                                    doubleValue += 59;
                                    break;
                                case 6:
                                    doubleValue += 60;
                                    break;
                                case 7:
                                    doubleValue += 61;
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_K2C1:
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 10;
                                    break;
                                case 1:
                                    doubleValue += 11;
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_K4A1:
                            switch (nChannel)
                            {
                                case 0:
                                    doubleValue += 20;
                                    break;
                                case 1:
                                    doubleValue += 21;
                                    break;
                                case 2:
                                    doubleValue += 22;
                                    break;
                                case 3:
                                    doubleValue += 23;
                                    break;
                            }
                            break;
                    }
                    return doubleValue.ToString().Split(new char[] { '.' })[0];
                }
                else
                {
                    // A register base is advanced by the same offsets through IncrementOperand.
                    switch (GetModuleType())
                    {
                        case Analog_Module_Type.FC4A_L03A1:
                        case Analog_Module_Type.FC4A_L03AP1:
                        case Analog_Module_Type.FC4A_J2A1:
                        case Analog_Module_Type.FC4A_K1A1:
                            switch (nChannel)
                            {
                                case 0:
                                    strAdrs.IncrementOperand((uint)1);
                                    break;
                                case 1:
                                    strAdrs.IncrementOperand((uint)7);
                                    break;
                                case 2:
                                    strAdrs.IncrementOperand((uint)13);
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_J4CN1:
                            switch (nChannel)
                            {
                                case 0:
                                    strAdrs.IncrementOperand((uint)54);
                                    break;
                                case 1:
                                    strAdrs.IncrementOperand((uint)55);
                                    break;
                                case 2:
                                    strAdrs.IncrementOperand((uint)56);
                                    break;
                                case 3:
                                    strAdrs.IncrementOperand((uint)57);
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_J8C1:
                        case Analog_Module_Type.FC4A_J8AT1:
                            switch (nChannel)
                            {
                                case 0:
                                    strAdrs.IncrementOperand((uint)54);
                                    break;
                                case 1:
                                    strAdrs.IncrementOperand((uint)55);
                                    break;
                                case 2:
                                    strAdrs.IncrementOperand((uint)56);
                                    break;
                                case 3:
                                    strAdrs.IncrementOperand((uint)57);
                                    break;
                                case 4:
                                    strAdrs.IncrementOperand((uint)58);
                                    break;
                                case 5:
                                    strAdrs.IncrementOperand((uint)59);
                                    break;
                                case 6:
                                    strAdrs.IncrementOperand((uint)60);
                                    break;
                                case 7:
                                    strAdrs.IncrementOperand((uint)61);
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_K2C1:
                            switch (nChannel)
                            {
                                case 0:
                                    strAdrs.IncrementOperand((uint)10);
                                    break;
                                case 1:
                                    strAdrs.IncrementOperand((uint)11);
                                    break;
                            }
                            break;
                        case Analog_Module_Type.FC4A_K4A1:
                            switch (nChannel)
                            {
                                case 0:
                                    strAdrs.IncrementOperand((uint)20);
                                    break;
                                case 1:
                                    strAdrs.IncrementOperand((uint)21);
                                    break;
                                case 2:
                                    strAdrs.IncrementOperand((uint)22);
                                    break;
                                case 3:
                                    strAdrs.IncrementOperand((uint)23);
                                    break;
                            }
                            break;
                    }
                    return strAdrs.OperandString;
                }
            }
            else
            {
                return m_strOperand;
            }
        }

        /// <summary>
        /// データの上限値が過不足ないかを判定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsMaximumValueValid(int nChannel, ref string error)
        {
            // Same rules as IsMinimumValueValid, applied to the maximum. Only OPTIONAL_RANGE is
            // checked, a minimum above the maximum is reported first, and then the maximum must
            // lie in -32768..32767.
            if (GetDataType(nChannel) != Data_Type.OPTIONAL_RANGE)
            {
                return true;
            }
            
            if (GetMinimumValue(nChannel) > GetMaximumValue(nChannel))
            {
                error = xmlResourceManager.GetMLString("IDS_CONSTANT_MINMAX_INVALID");
                return false;
            }
            
            bool bVaild = true;
            if ((GetMaximumValue(nChannel) < OPTIONAL_RANGE_MIN) ||
                (OPTIONAL_RANGE_MAX < GetMaximumValue(nChannel)) ||
                (GetMaximumValue(nChannel) < GetMinimumValue(nChannel)))
            {
                bVaild = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), OPTIONAL_RANGE_MIN, OPTIONAL_RANGE_MAX);
                error = globalStringBuffer;
            }
            return bVaild;
        }

        /// <summary>
        /// 選択されたチャンネルが有効かどうか判定する。
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public bool IsChannelValid(int nChannel)
        {
            // Accepted channels per kind: L03A1 and L03AP1 0..2, J2A1 0..1 (FC4A_J4CN1 is 3, minus
            // 2), K1A1 only 2, and J4CN1 and K4A1 0..3. The 3 comes from GetHashCode of an
            // int-based enum value, which is the value itself. J8C1 and J8AT1 accept 0..7 and K2C1
            // 0..1. The Modbus kinds match no case and stay false.
            bool valid = false;
            switch (analogType)
            {
                case Analog_Module_Type.FC4A_L03A1:
                case Analog_Module_Type.FC4A_L03AP1:
                    if ((0 <= nChannel) && (nChannel <= 2))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_J2A1:
                    if ((0 <= nChannel) && (nChannel <= ((int)Analog_Module_Type.FC4A_J4CN1 - 2)))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_K1A1:
                    if ((2 <= nChannel) && (nChannel <= 2))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_J4CN1:
                case Analog_Module_Type.FC4A_K4A1:
                    if ((0 <= nChannel) && (nChannel <= Analog_Module_Type.FC4A_J4CN1.GetHashCode()))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_J8C1:
                    if ((0 <= nChannel) && (nChannel <= 7))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_J8AT1:
                    if ((0 <= nChannel) && (nChannel <= 7))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;

                case Analog_Module_Type.FC4A_K2C1:
                    if ((0 <= nChannel) && (nChannel <= 1))
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;
            }
            return valid;
        }

        /// <summary>
        /// データの下限値/上限値を編集可能かどうかを判定する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public bool CanEditMinMax(int nChannel)
        {
            // Limits are editable only on an accepted channel whose format is OPTIONAL_RANGE.
            // IsChannelValid runs first and && stops on false, so an out-of-range channel returns
            // false before the array is indexed.
            if ((IsChannelValid(nChannel)) && (DataType[nChannel] == Data_Type.OPTIONAL_RANGE))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力チャンネルからサーミスタ種別IDを取得する
        /// </summary>
        /// <param name="nChannel"></param>
        /// <returns></returns>
        public int GetThermistorID(int nChannel)
        {
            // Channels 0..3 map to set 0 and 4..7 to set 1. Any other channel returns -1, the
            // value of Thermistor_Type.UNKNOWN, which the thermistor getters treat as an unknown
            // set and the setters ignore.
            if ((0 <= nChannel) && (nChannel <= 3))
            {
                return (int)Thermistor_Channel.THERMISTOR_CH0TO3;
            }
            else if ((4 <= nChannel) && (nChannel <= 7))
            {
                return (int)Thermistor_Channel.THERMISTOR_CH4TO7;
            }
            else
            {
                return (int)Thermistor_Type.UNKNOWN;
            }
        }

        /// <summary>
        /// An unknown set returns Thermistor_Type.UNKNOWN instead of throwing, so SetModuleType can
        /// pass GetThermistorID results straight in.
        /// </summary>
        public Thermistor_Type GetThermistorType(int nThermID)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        return ThermistorType[(int)Thermistor_Channel.THERMISTOR_CH0TO3];
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        return ThermistorType[(int)Thermistor_Channel.THERMISTOR_CH4TO7];
                    }
            }
            return Thermistor_Type.UNKNOWN;
        }

        /// <summary>
        /// Display text for the set's type; UNKNOWN gives an empty string.
        /// </summary>
        public string GetThermistorTypeStr(int nThermID)
        {
            switch (GetThermistorType(nThermID))
            {
                case Thermistor_Type.THERMISTOR_NTC:
                    return "NTC";

                case Thermistor_Type.THERMISTOR_PTC:
                    return "PTC";

            }
            return string.Empty;
        }

        /// <summary>
        /// IDs other than 0 and 1 are ignored.
        /// </summary>
        public void SetThermistorType(int nThermID, Thermistor_Type nType)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        ThermistorType[(int)Thermistor_Channel.THERMISTOR_CH0TO3] = nType;
                        break;
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        ThermistorType[(int)Thermistor_Channel.THERMISTOR_CH4TO7] = nType;
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns -1 for an unknown set. IsThermistorR0ValueValid rejects that as below 0, because
        /// an unknown set is not PTC.
        /// </summary>
        public int GetThermistorR0Value(int nThermID)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        return ThermistorR0[(int)Thermistor_Channel.THERMISTOR_CH0TO3];
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        return ThermistorR0[(int)Thermistor_Channel.THERMISTOR_CH4TO7];
                    }
            }
            return -1;
        }

        /// <summary>
        /// Stored without a range check; the validator checks the value later. Unknown IDs are
        /// ignored.
        /// </summary>
        public void SetThermistorR0Value(int nThermID, int nR0)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        ThermistorR0[(int)Thermistor_Channel.THERMISTOR_CH0TO3] = nR0;
                        break;
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        ThermistorR0[(int)Thermistor_Channel.THERMISTOR_CH4TO7] = nR0;
                        break;
                    }
            }
        }

        /// <summary>
        /// 指定したサーミスタのR0設定値の正当性判定を取得する
        /// </summary>
        /// <param name="nThermID"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsThermistorR0ValueValid(int nThermID, ref string error)
        {
            // PTC sets are configured by table, not R0, so they pass unchecked. NTC R0 must lie in
            // 0..65535, and the error is written only on failure.
            if (GetThermistorType(nThermID) == Thermistor_Type.THERMISTOR_PTC)
            {
                return true;
            }
            bool bVaild = true;
            if ((GetThermistorR0Value(nThermID) < THERMISTOR_R0_MIN) || (THERMISTOR_R0_MAX < GetThermistorR0Value(nThermID)))
            {
                bVaild = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), THERMISTOR_R0_MIN, THERMISTOR_R0_MAX);
                error = globalStringBuffer;
            }
            return bVaild;
        }

        /// <summary>
        /// Returns -1 for an unknown set. Since -1 lies inside -32768..32767,
        /// IsThermistorT0ValueValid accepts it.
        /// </summary>
        public int GetThermistorT0Value(int nThermID)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        return ThermistorT0[(int)Thermistor_Channel.THERMISTOR_CH0TO3];
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        return ThermistorT0[(int)Thermistor_Channel.THERMISTOR_CH4TO7];
                    }
            }
            return -1;
        }

        /// <summary>
        /// Stored without a range check; unknown IDs are ignored.
        /// </summary>
        public void SetThermistorT0Value(int nThermID, int nT0)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        ThermistorT0[(int)Thermistor_Channel.THERMISTOR_CH0TO3] = nT0;
                        break;
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        ThermistorT0[(int)Thermistor_Channel.THERMISTOR_CH4TO7] = nT0;
                        break;
                    }
            }
        }

        /// <summary>
        /// 指定したサーミスタのT0設定値の正当性判定を取得する
        /// </summary>
        /// <param name="nThermID"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsThermistorT0ValueValid(int nThermID, ref string error)
        {
            // PTC sets pass unchecked; NTC T0 must lie in -32768..32767.
            if (GetThermistorType(nThermID) == Thermistor_Type.THERMISTOR_PTC)
            {
                return true;
            }
            bool bVaild = true;
            if ((GetThermistorT0Value(nThermID) < THERMISTOR_T0_MIN) || (THERMISTOR_T0_MAX < GetThermistorT0Value(nThermID)))
            {
                bVaild = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), THERMISTOR_T0_MIN, THERMISTOR_T0_MAX);
                error = globalStringBuffer;
            }
            return bVaild;
        }

        /// <summary>
        /// Returns -1 for an unknown set, which IsThermistorBValueValid rejects as below 0.
        /// </summary>
        public int GetThermistorBValue(int nThermID)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        return ThermistorB[(int)Thermistor_Channel.THERMISTOR_CH0TO3];
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        return ThermistorB[(int)Thermistor_Channel.THERMISTOR_CH4TO7];
                    }
            }
            return -1;
        }

        /// <summary>
        /// Stored without a range check; unknown IDs are ignored.
        /// </summary>
        public void SetThermistorBValue(int nThermID, int nB)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        ThermistorB[(int)Thermistor_Channel.THERMISTOR_CH0TO3] = nB;
                        break;
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        ThermistorB[(int)Thermistor_Channel.THERMISTOR_CH4TO7] = nB;
                        break;
                    }
            }
        }

        /// <summary>
        /// 指定したサーミスタのB定数値の正当性判定を取得する
        /// </summary>
        /// <param name="nThermID"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        /// <module>アナログ入出力</module>
        public bool IsThermistorBValueValid(int nThermID, ref string error)
        {
            // PTC sets pass unchecked; NTC B must lie in 0..65535.
            if (GetThermistorType(nThermID) == Thermistor_Type.THERMISTOR_PTC)
            {
                return true;
            }
            bool bVaild = true;
            if ((GetThermistorBValue(nThermID) < THERMISTOR_B_MIN) || (THERMISTOR_B_MAX < GetThermistorBValue(nThermID)))
            {
                bVaild = false;
                globalStringBuffer = string.Format(xmlResourceManager.GetMLString("IDS_OPERANDERROR_100_INT"), THERMISTOR_B_MIN, THERMISTOR_B_MAX);
                error = globalStringBuffer;
            }
            return bVaild;
        }

        /// <summary>
        /// The stored 0-based table number, or -1 for an unknown set.
        /// </summary>
        public int GetThermistorTable(int nThermID)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        return ThermistorTable[(int)Thermistor_Channel.THERMISTOR_CH0TO3];
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        return ThermistorTable[(int)Thermistor_Channel.THERMISTOR_CH4TO7];
                    }
            }
            return -1;
        }

        /// <summary>
        /// Table numbers 0..10 display as 1..11. The -1 of an unknown set, or anything above 10,
        /// gives an empty string.
        /// </summary>
        public string GetThermistorTableStr(int nThermID)
        {
            int nTableNo = GetThermistorTable(nThermID);
            if ((0 <= nTableNo) && (nTableNo <= 10))
            {
                globalStringBuffer = string.Format("{0}", nTableNo + 1);
                return globalStringBuffer;
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the 0-based number; AppendMnemonics writes it plus one.
        /// </summary>
        public void SetThermistorTable(int nThermID, int nTable)
        {
            switch (nThermID)
            {
                case (int)Thermistor_Channel.THERMISTOR_CH0TO3:
                    {
                        ThermistorTable[(int)Thermistor_Channel.THERMISTOR_CH0TO3] = nTable;
                        break;
                    }
                case (int)Thermistor_Channel.THERMISTOR_CH4TO7:
                    {
                        ThermistorTable[(int)Thermistor_Channel.THERMISTOR_CH4TO7] = nTable;
                        break;
                    }
            }
        }

        /// <summary>
        /// RUNAオペランド変換(void型の場合は、Alloc_InstNumに+1したオペランドを生成する)
        /// </summary>
        /// <param name="operandString"></param>
        /// <param name="symbolTable"></param>
        /// <returns></returns>
        public static OperandStruct GetOperandStruct(string operandString, ISymbolTable symbolTable)
        {
            // Null or empty text gives a default OperandStruct. Otherwise the text is looked up in
            // the symbol table. An unknown text is added as a new symbol built from it and used as
            // its own allocation number, so constants such as "READ" or "3" enter the table as a
            // side effect. A known symbol yields its allocation number.
            OperandStruct operand = new OperandStruct();
            if (String.IsNullOrEmpty(operandString))
            {
                return operand;
            }
            ISymbol symbol = symbolTable.Find(operandString);
            if (symbol == null)
            {
                symbol = new Symbol(operandString, String.Empty, operandString, true);
                symbolTable.Add(symbol);
                operand.AllocationNumber = operandString;
            }
            else
            {
                operand.AllocationNumber = symbol.GetAllocationNumber();
            }
            return operand;
        }

        /// <param name="mnemonicList"></param>
        /// <param name="LodInstruction"></param>
        /// <param name="symbolTable"></param>
        /// <param name="point"></param>
        /// <param name="isWordType"></param>
        private void AppendMnemonic(string dr, int setting, IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point, bool isWordType)
        {
            // Emits one Move at the given point that copies the constant setting into register dr.
            // For non-word settings (the optional-range limits) the element's data type is set to
            // Integer; otherwise the Move keeps its default type.
            RungElement element = new Move(point);

            if (!isWordType)
            {
                element.DataType = EnumDataTypes.Integer;
            }

            // dr is added to the symbol table first if it has no allocation number yet, before its
            // tag name is looked up.
            if (symbolTable.GetAllocationNumber(dr).Equals(String.Empty))
            {
                symbolTable.Add(dr, String.Empty, dr);
            }
            string strTagName = symbolTable.GetTagName(dr);
            // The source operand is the setting as decimal text, for example "255" for an unused
            // channel.
            element.SetOperand(1, GetOperandStruct(setting.ToString(), symbolTable));
            // If no tag name maps to the register, the destination is the raw address; otherwise
            // the tag name is used.
            if (strTagName.Equals(String.Empty))
            {
                element.SetOperand(2, GetOperandStruct(dr, symbolTable));
            }
            else
            {
                element.SetOperand(2, GetOperandStruct(strTagName, symbolTable));
            }

            // Appended after LodInstruction with REP_PLC_DATA as the repeat value.
            element.AppendMnemonicEx(mnemonicList, LodInstruction, symbolTable, REP_PLC_DATA);
        }
        
        /// <summary>
        /// Fills all six RunAccess operand slots and the data type, which lets AppendMnemonics
        /// reuse one element for successive writes. The read/write operand gets the matching field
        /// type. In write mode only, repeat flag 1 is set, and it is true when nRepeat differs from
        /// REP_PLC_DATA. Module number, data address and size go through GetOperandStruct as
        /// decimal constants.
        /// </summary>
        public static void SetParamaterOfRUNA(RungElement runa, int nInstMode, EnumDataTypes nDataType, string strS1Operand, string strD1Operand, int nRepeat, int nSlotNo, int nDataAdr, int nDataSize, ISymbolTable symbolTable)
        {
            if (nInstMode == ACCESS_READ)
            {
                OperandStruct strRW_O = GetOperandStruct(STR_READ_ACCESS, symbolTable);
                strRW_O.EnumOperandFieldType = EnumOperandFieldType.FBD_MODULE_ACCESS_READ;
                runa.SetOperand((int)OperandIndex.OPE_READ_WRITE, strRW_O);
            }
            else
            {
                OperandStruct strRW_O = GetOperandStruct(STR_WRITE_ACCESS, symbolTable);
                strRW_O.EnumOperandFieldType = EnumOperandFieldType.FBD_MODULE_ACCESS_WRITE;
                runa.SetOperand((int)OperandIndex.OPE_READ_WRITE, strRW_O);
            }

            // PLC data
            runa.SetOperand((int)OperandIndex.OPE_PLC_DATA, GetOperandStruct(strS1Operand, symbolTable));

            // Rep
            if (nInstMode == ACCESS_WRITE)
            {
                runa.SetRepeatFlag(1, nRepeat != REP_PLC_DATA);
            }

            // status
            runa.SetOperand((int)OperandIndex.OPE_STATUS, GetOperandStruct(strD1Operand, symbolTable));

            // slot
            runa.SetOperand((int)OperandIndex.OPE_MODULE_NUM, GetOperandStruct(nSlotNo.ToString(), symbolTable));

            // data address
            runa.SetOperand((int)OperandIndex.OPE_DATA_ADD, GetOperandStruct(nDataAdr.ToString(), symbolTable));

            // size
            runa.SetOperand((int)OperandIndex.OPE_BYTE, GetOperandStruct(nDataSize.ToString(), symbolTable));

            // Set Data Type
            runa.DataType = nDataType;
        }

        private bool IsSigned(int nChannel)
        {
            // The result sets bit 12 of the format word in AppendMnemonics. OPTIONAL_RANGE is
            // never signed. On J4CN1 only PT/NI sensors in Celsius or Fahrenheit are signed,
            // unless the channel is at x100 with minimum 1 (the high range). On J8AT1 every
            // Celsius or Fahrenheit channel is signed. Everything else is unsigned.
            if (GetDataType(nChannel) == Data_Type.OPTIONAL_RANGE)
            {
                return false;
            }
            if (GetModuleType() == Analog_Module_Type.FC4A_J4CN1)
            {
                Signal_Type Signal = GetSignalType(nChannel);
                if ((Signal == Signal_Type.NI_100) || (Signal == Signal_Type.PT_100)
                  || (Signal == Signal_Type.NI_1000) || (Signal == Signal_Type.PT_1000))
                {

                    Data_Type Data = GetDataType(nChannel);

                    if ((Data == Data_Type.CELSIUS) || (Data == Data_Type.FAHRENHEIT))
                    {
                        if (GetDataMag(nChannel) != Magnification.MAG_X100)
                        {
                            return true;
                        }
                        else if (MinimumValue[nChannel] != 1) // CELSIUS or FAHRENHEIT
                        {
                            return true;
                        }
                    }
                }
            }
            else if (GetModuleType() == Analog_Module_Type.FC4A_J8AT1)
            {
                Data_Type Data = GetDataType(nChannel);
                if ((Data == Data_Type.CELSIUS) || (Data == Data_Type.FAHRENHEIT))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scratch text for formatted labels and messages. A local variable of the same name in
        /// AppendMnemonics hides it there.
        /// </summary>
        private string globalStringBuffer = "";

        public void AppendMnemonics(IMnemonicList mnemonicList, string LodInstruction, ISymbolTable symbolTable, Point point, int nModuleID)
        {
            // A disabled module contributes no mnemonics at all.
            if (!GetEnabled())
            {
                return;
            }

            // Bit mask of used channels, written by RunAccess for independent modules; J8C1 with
            // channels 0 and 2 in use gives binary 101, which is 5.
            int nValue = 0x0000;
            string strTag = String.Empty;

            // 入力モードを指定します。各アナログ入力モジュールにおける各チャンネルのアナログデータを、デジタル値に変換する際の入力範囲、データ方式を設定します。
            for (int ch = 0; ch < DF_ANALOG_MODULE_TABLE_NUM; ch++)
            {
                // Channels the kind does not accept are skipped entirely. For K1A1 that leaves
                // only channel 2.
                if (IsChannelValid(ch))
                {
                    if ((SignalType[ch] != Signal_Type.NOT_USED) && (DataType[ch] != Data_Type.NOT_SETTING))
                    {
                        nValue = nValue + (0x0001 << ch);
                    }
                    // K4A1 reports all four channels as used (0x000F) whatever their settings,
                    // overwriting the mask on each accepted channel.
                    if (GetModuleType() == Analog_Module_Type.FC4A_K4A1)
                    {
                        nValue = 0x000F;

                    }
                    // Words per channel for independent modules. The input kinds use 5: signal,
                    // format, minimum, maximum and filter. K2C1 and K4A1 use 4 and get no filter
                    // word.
                    int MODULE_SIZE;
                    Analog_Module_Type moduletype = GetModuleType();
                    if ((moduletype == Analog_Module_Type.FC4A_K2C1) ||
                        (moduletype == Analog_Module_Type.FC4A_K4A1))
                    {
                        MODULE_SIZE = 4;
                    }
                    else
                    {
                        MODULE_SIZE = 5;
                    }

                    // Signal word offset: 2 + ch * 6 for first-group modules (channel 1 gives 8),
                    // ch * MODULE_SIZE otherwise (J8C1 channel 1 gives 5).
                    if (IsModuleGroup() == (int)Module_Group.GROUP_FIRST)
                    {
                        strTag = GetDRallocation((uint)(2 + ch * 6));
                    }
                    else
                    {
                        strTag = GetDRallocation((uint)(ch * MODULE_SIZE));
                    }
                    // Unused channels get signal code 0x00FF. J8AT1 writes 9 when the channel's
                    // thermistor set is NTC and 10 otherwise. All other kinds write the
                    // Signal_Type value.
                    if ((SignalType[ch] == Signal_Type.NOT_USED) || (DataType[ch] == Data_Type.NOT_SETTING))
                    {
                        AppendMnemonic(strTag, 0x00FF, mnemonicList, LodInstruction, symbolTable, point, true);
                    }
                    else
                    {
                        if (GetModuleType() == Analog_Module_Type.FC4A_J8AT1)
                        {
                            if (ThermistorType[GetThermistorID(ch)] == Thermistor_Type.THERMISTOR_NTC)
                            {
                                AppendMnemonic(strTag, 9, mnemonicList, LodInstruction, symbolTable, point, true);
                            }
                            else
                            {
                                AppendMnemonic(strTag, 10, mnemonicList, LodInstruction, symbolTable, point, true);
                            }
                        }
                        else
                        {
                            AppendMnemonic(strTag, (int)SignalType[ch], mnemonicList, LodInstruction, symbolTable, point, true);
                        }
                    }

                    // For the independent input kinds the format word carries the magnification in
                    // bits 8 and up, the data type below it, and bit 12 for signed data. Celsius
                    // (2) at x10 (1), signed, gives 0x1102. Every other kind writes the data type
                    // alone.
                    int nValueForFCX = 0;
                    if ((IsModuleGroup() == (int)Module_Group.GROUP_INDEPENDENT)
                        && (GetModuleType() != Analog_Module_Type.FC4A_K2C1)
                        && (GetModuleType() != Analog_Module_Type.FC4A_K4A1))
                    {
                        nValueForFCX = ((int)DataMag[ch] << 8) + (int)((int)DataType[ch]);
                        if (IsSigned(ch))
                        {
                            nValueForFCX = nValueForFCX | 0x1000;
                        }
                        else
                        {
                            nValueForFCX = nValueForFCX & 0x0FFF;
                        }
                    }
                    else
                    {
                        nValueForFCX = (int)DataType[ch];
                    }

                    // Format word offset is ch * MODULE_SIZE + 1 or 3 + ch * 6. It is written only
                    // for used channels, so an unused channel gets only the 0x00FF signal code.
                    if (IsModuleGroup() == (int)Module_Group.GROUP_INDEPENDENT)
                    {
                        strTag = GetDRallocation((uint)(ch * MODULE_SIZE + 1));
                    }
                    else
                    {
                        strTag = GetDRallocation((uint)(3 + ch * 6));
                    }
                    if ((SignalType[ch] != Signal_Type.NOT_USED) && (DataType[ch] != Data_Type.NOT_SETTING))
                    {
                        AppendMnemonic(strTag, nValueForFCX, mnemonicList, LodInstruction, symbolTable, point, true);
                    }

                    // データの上限値/下限値の設定
                    if ((DataType[ch] == Data_Type.OPTIONAL_RANGE) && (SignalType[ch] != Signal_Type.NOT_USED) && (DataType[ch] != Data_Type.NOT_SETTING))
                    {
                        if (IsModuleGroup() == (int)Module_Group.GROUP_FIRST)
                        {
                            strTag = GetDRallocation((uint)(4 + ch * 6));
                        }
                        else
                        {
                            strTag = GetDRallocation((uint)(ch * MODULE_SIZE + 2));
                        }
                        AppendMnemonic(strTag, MinimumValue[ch], mnemonicList, LodInstruction, symbolTable, point, false);

                        if (IsModuleGroup() == (int)Module_Group.GROUP_FIRST)
                        {
                            strTag = GetDRallocation((uint)(5 + ch * 6));
                        }
                        else
                        {
                            strTag = GetDRallocation((uint)(ch * MODULE_SIZE + 3));
                        }
                        AppendMnemonic(strTag, MaximumValue[ch], mnemonicList, LodInstruction, symbolTable, point, false);
                    }

                    // 平均化係数の設定
                    if ((IsModuleGroup() == (int)Module_Group.GROUP_INDEPENDENT)
                        && (GetModuleType() != Analog_Module_Type.FC4A_K2C1)
                        && (GetModuleType() != Analog_Module_Type.FC4A_K4A1)
                        && (SignalType[ch] != Signal_Type.NOT_USED)
                        && (DataType[ch] != Data_Type.NOT_SETTING))
                    {
                        AppendMnemonic(GetDRallocation((uint)(ch * MODULE_SIZE + 4)), FilterValue[ch], mnemonicList, LodInstruction, symbolTable, point, true);
                    }
                }
            }

            // サーミスタを使用する場合、サーミスタ初期値設定を行うようにする
            if (analogType == Analog_Module_Type.FC4A_J8AT1)
            {
                for (int i = (int)Thermistor_Channel.THERMISTOR_CH0TO3; i < (int)Thermistor_Channel.THERMISTOR_NUM; i++)
                {
                    if (ThermistorType[i] == Thermistor_Type.THERMISTOR_NTC)
                    {
                        AppendMnemonic(GetDRallocation((uint)(i * 3 + 40)), ThermistorR0[i], mnemonicList, LodInstruction, symbolTable, point, true);
                        AppendMnemonic(GetDRallocation((uint)(i * 3 + 41)), ThermistorT0[i], mnemonicList, LodInstruction, symbolTable, point, true);
                        AppendMnemonic(GetDRallocation((uint)(i * 3 + 42)), ThermistorB[i], mnemonicList, LodInstruction, symbolTable, point, true);
                    }
                    else
                    {
                        AppendMnemonic(GetDRallocation((uint)(i * 3 + 40)), ThermistorTable[i] + 1, mnemonicList, LodInstruction, symbolTable, point, true);
                    }
                }

            }

            // Independent modules also get RunAccess writes. One element is reused, and each
            // SetParamaterOfRUNA call overwrites all its operands before AppendMnemonicEx emits
            // it.
            if (IsModuleGroup() == (int)Module_Group.GROUP_INDEPENDENT)
            {
                RungElement runa = new RunAccess(point);
                // Each row pair holds, for the block write, { settings block offset, status
                // offset, module data address, byte count }, then for the channel-enable mask { -,
                // status offset, module address, byte count }. Byte counts are twice the words
                // written above: 80 for 40 words (8 × 5), 16 for K2C1 (2 × 4), 92 for J8AT1 (46
                // words with thermistors) and 32 for K4A1 (4 × 4). Status offsets 62/63, 12/13 and
                // 24/25 follow each layout's status words.
                int[,,] RUNA_TAG = {
                    { { 0, 62, 4, 80 }, { 1, 63, 5, 1 } },
                    { { 0, 12, 4, 16 }, { 1, 13, 5, 1 } },
                    { { 0, 62, 4, 92 }, { 1, 63, 5, 1 } },
                    { { 0, 24, 4, 32 }, { 1, 25, 5, 1 } }
                };

                int mode;
                // J4CN1, J8C1 and the default share row 0; K2C1 uses row 1, J8AT1 row 2 and K4A1
                // row 3.
                switch (analogType)
                {
                    case Analog_Module_Type.FC4A_J4CN1:
                        mode = 0;
                        break;

                    case Analog_Module_Type.FC4A_J8C1:
                        mode = 0;
                        break;

                    case Analog_Module_Type.FC4A_J8AT1:
                        mode = 2;
                        break;

                    case Analog_Module_Type.FC4A_K1A1:
                        mode = 0;
                        break;

                    case Analog_Module_Type.FC4A_K2C1:
                        mode = 1;
                        break;

                    case Analog_Module_Type.FC4A_K4A1:
                        mode = 3;
                        break;

                    default:
                        mode = 0;
                        break;
                }

                // With the error setting enabled, J4CN1 and J8C1 first write the packed tolerances
                // as a constant to module address 3, size 1, with status at offset 62. The local
                // string holds the packed value as decimal text, for example "37" for tolerances 2
                // and 5.
                if (analogType.Equals(Analog_Module_Type.FC4A_J4CN1) || analogType.Equals(Analog_Module_Type.FC4A_J8C1))
                {
                    if (!analogInputErrorSettingsCheck.Equals(0))
                    {
                        string globalStringBuffer = ((minimumValueTolerance << 4) | maximumValueTolerance).ToString();
                        SetParamaterOfRUNA(runa,
                                ACCESS_WRITE,
                                0x0000,
                                globalStringBuffer,
                                GetDRallocation((uint)RUNA_TAG[mode, 0, 1]),
                                0,
                                nModuleID + 1, 3,
                                RUNA_TAG[mode, 1, 3],
                                symbolTable);
                        runa.AppendMnemonicEx(mnemonicList, "", null, 0);
                    }
                }

                // Block write: from the base register (offset 0), with status at the row's offset,
                // repeat on, module number nModuleID + 1, and the row's data address and byte
                // count.
                SetParamaterOfRUNA(runa, ACCESS_WRITE, 0x0000, GetDRallocation((uint)RUNA_TAG[mode, 0, 0]), GetDRallocation((uint)RUNA_TAG[mode, 0, 1]), 1, nModuleID + 1, RUNA_TAG[mode, 0, 2], RUNA_TAG[mode, 0, 3], symbolTable);
                runa.AppendMnemonicEx(mnemonicList, "", null, 0);

                // Channel-enable mask as a constant, without repeat, with status at the second
                // status offset (63 for rows 0 and 2).
                SetParamaterOfRUNA(runa, ACCESS_WRITE, 0x0000, nValue.ToString(), GetDRallocation((uint)RUNA_TAG[mode, 1, 1]), REP_PLC_DATA, nModuleID + 1, RUNA_TAG[mode, 1, 2], RUNA_TAG[mode, 1, 3], symbolTable);
                runa.AppendMnemonicEx(mnemonicList, "", null, 0);

                // The base, block-status and mask-status registers are added to the symbol table
                // when still unallocated, the same check AppendMnemonic makes for its
                // destinations.
                if (symbolTable.GetAllocationNumber(GetDRallocation((uint)RUNA_TAG[mode, 0, 0])).Equals(String.Empty))
                {
                    symbolTable.Add(GetDRallocation((uint)RUNA_TAG[mode, 0, 0]), String.Empty, GetDRallocation((uint)RUNA_TAG[mode, 0, 0]));
                }
                if (symbolTable.GetAllocationNumber(GetDRallocation((uint)RUNA_TAG[mode, 0, 1])).Equals(String.Empty))
                {
                    symbolTable.Add(GetDRallocation((uint)RUNA_TAG[mode, 0, 1]), String.Empty, GetDRallocation((uint)RUNA_TAG[mode, 0, 1]));
                }
                if (symbolTable.GetAllocationNumber(GetDRallocation((uint)RUNA_TAG[mode, 1, 1])).Equals(String.Empty))
                {
                    symbolTable.Add(GetDRallocation((uint)RUNA_TAG[mode, 1, 1]), String.Empty, GetDRallocation((uint)RUNA_TAG[mode, 1, 1]));
                }
            }
        }
    }
}
