/*
 * Holds one sound setting row: an id, a file name, a save target, a trigger condition, a trigger
 * device address and a repeat state. Every value except the id and file name is paired with a
 * Display string. The enum fields start at their Unchecked or E_INVALID_CHECK members and the
 * strings at string.Empty, so a fresh row shows no choice made. Nothing ties a value to its
 * Display twin, so the code filling the row sets both.
 */
namespace WindOINV3.CDC
{
    public class PrintSoundSettingStructCDC
    {
        private int id;
        private string fileName;
        private SaveTo saveTo;
        private string saveToDisplay;
        private TriggerCondition triggerCondition;
        private string triggerConditionDisplay;
        /// <summary>
        /// The address is kept as text and is neither parsed nor checked here.
        /// </summary>
        private string triggerDeviceAddress;
        private string triggerDeviceAddressDisplay;
        /// <summary>
        /// Uses eCheckState, while saveTo and triggerCondition each have an enum of their own.
        /// </summary>
        private eCheckState repeat;
        private string repeatDisplay;

        /// <summary>
        /// Id のプロパティ
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 保存先
        /// </summary>
        public SaveTo SaveTo
        {
            get { return saveTo; }
            set { saveTo = value; }
        }

        /// <summary>
        /// 保存先の表示プロパティ
        /// </summary>
        public string SaveToDisplay
        {
            get { return saveToDisplay; }
            set { saveToDisplay = value; }
        }

        /// <summary>
        /// トリガー条件
        /// </summary>
        public TriggerCondition TriggerCondition
        {
            get { return triggerCondition; }
            set { triggerCondition = value; }
        }

        /// <summary>
        /// トリガー条件の表示プロパティ
        /// </summary>
        public string TriggerConditionDisplay
        {
            get { return triggerConditionDisplay; }
            set { triggerConditionDisplay = value; }
        }

        /// <summary>
        /// トリガーデバイスアドレス
        /// </summary>
        public string TriggerDeviceAddress
        {
            get { return triggerDeviceAddress; }
            set { triggerDeviceAddress = value; }
        }

        /// <summary>
        /// トリガーデバイスアドレスの表示プロパティ
        /// </summary>
        public string TriggerDeviceAddressDisplay
        {
            get { return triggerDeviceAddressDisplay; }
            set { triggerDeviceAddressDisplay = value; }
        }

        /// <summary>
        /// リピート
        /// </summary>
        public eCheckState Repeat
        {
            get { return repeat; }
            set { repeat = value; }
        }

        /// <summary>
        /// リピートの表示プロパティ
        /// </summary>
        public string RepeatDisplay
        {
            get { return repeatDisplay; }
            set { repeatDisplay = value; }
        }

        /// <summary>
        /// PrintSoundSettingStructCDCコンストラクタ
        /// </summary>
        public PrintSoundSettingStructCDC()
        {
            id = 0;
            fileName = string.Empty;
            // SaveTo names both a property and its enum type here; C# resolves SaveTo.Unchecked to
            // the enum member, so renaming either one can change how this line binds, and
            // TriggerCondition below works the same way.
            saveTo = SaveTo.Unchecked;
            saveToDisplay = string.Empty;
            triggerCondition = TriggerCondition.Unchecked;
            triggerConditionDisplay = string.Empty;
            triggerDeviceAddress = string.Empty;
            triggerDeviceAddressDisplay = string.Empty;
            repeat = eCheckState.E_INVALID_CHECK;
            repeatDisplay = string.Empty;
        }
    }
}
