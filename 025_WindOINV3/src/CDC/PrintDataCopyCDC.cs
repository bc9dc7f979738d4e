/*
 * Data for printing data copy settings. PrintDataCopyCDC holds the label texts, a no-data message,
 * a mode and a list of PrintDataCopySettingCDC entries. Each entry carries display-ready trigger
 * text, a total count and a list of PrintDataCopyItemCDC rows whose number, source and destination
 * are plain strings. The constructor pre-creates 32 entries numbered 1 to 32, and everything else
 * is left for callers to fill in. Nothing here computes totals or texts.
 */
namespace WindOINV3.CDC
{
    using System.Collections.Generic;

    public class PrintDataCopyCDC
    {
        /// <summary>
        /// The constructor replaces this with a fresh list.
        /// </summary>
        private List<PrintDataCopySettingCDC> lstDataCopySettingCDC = new List<PrintDataCopySettingCDC>();

        private string titleLabel;
        /// <summary>
        /// Nothing here ties this value to DataCopySettingCDCList.Count: the constructor leaves it
        /// at 0 even though it creates 32 entries.
        /// </summary>
        private int dataCopySettingsListCount;
        private string dataCopyNoLabel;
        private string dataCopyFunctionLabel;
        private string dataCopyNameLabel;
        private string triggerTypeLabel;
        private string triggerConditionLabel;
        private string totalCopyCountLabel;
        private string numberLabel;
        private string sourceDeviceLabel;
        private string destinationDeviceLabel;
        private string dataCountLabel;
        /// <summary>
        /// Starts as E_MODE_NOT_SET until a caller assigns a mode.
        /// </summary>
        private eCurrentMode dataCopySettingMode;
        private string noDataMsg;

        public List<PrintDataCopySettingCDC> DataCopySettingCDCList
        {
            get { return this.lstDataCopySettingCDC; }
            set { this.lstDataCopySettingCDC = value; }
        }

        public string TitleLabel
        {
            get { return this.titleLabel; }
            set { this.titleLabel = value; }
        }

        public int DataCopySettingsListCount
        {
            get { return this.dataCopySettingsListCount; }
            set { this.dataCopySettingsListCount = value; }
        }

        public string DataCopyNoLabel
        {
            get { return this.dataCopyNoLabel; }
            set { this.dataCopyNoLabel = value; }
        }

        public string DataCopyFunctionLabel
        {
            get { return this.dataCopyFunctionLabel; }
            set { this.dataCopyFunctionLabel = value; }
        }

        public string DataCopyNameLabel
        {
            get { return this.dataCopyNameLabel; }
            set { this.dataCopyNameLabel = value; }
        }

        public string TriggerTypeLabel
        {
            get { return this.triggerTypeLabel; }
            set { this.triggerTypeLabel = value; }
        }

        public string TriggerConditionLabel
        {
            get { return this.triggerConditionLabel; }
            set { this.triggerConditionLabel = value; }
        }

        public string TotalCopyCountLabel
        {
            get { return this.totalCopyCountLabel; }
            set { this.totalCopyCountLabel = value; }
        }

        public string NumberLabel
        {
            get { return this.numberLabel; }
            set { this.numberLabel = value; }
        }

        public string SourceDeviceLabel
        {
            get { return this.sourceDeviceLabel; }
            set { this.sourceDeviceLabel = value; }
        }

        public string DestinationDeviceLabel
        {
            get { return this.destinationDeviceLabel; }
            set { this.destinationDeviceLabel = value; }
        }

        public string DataCountLabel
        {
            get { return this.dataCountLabel; }
            set { this.dataCountLabel = value; }
        }

        public eCurrentMode DataCopySettingMode
        {
            get { return this.dataCopySettingMode; }
            set { this.dataCopySettingMode = value; }
        }

        public string NoDataMsg
        {
            get { return this.noDataMsg; }
            set { this.noDataMsg = value; }
        }

        public PrintDataCopyCDC()
        {
            this.lstDataCopySettingCDC = new List<PrintDataCopySettingCDC>();
            // The entries are numbered from 1, overriding the 0 that each PrintDataCopySettingCDC
            // constructor sets: index 0 gets number 1 and index 31 gets 32.
            for (int i = 0; i < 32; i++)
            {
                this.lstDataCopySettingCDC.Add(new PrintDataCopySettingCDC());
                this.lstDataCopySettingCDC[i].DataCopyNo = (ushort)(i + 1);
            }

            this.titleLabel = string.Empty;
            this.dataCopyNoLabel = string.Empty;
            this.dataCopyFunctionLabel = string.Empty;
            this.dataCopyNameLabel = string.Empty;
            this.triggerTypeLabel = string.Empty;
            this.triggerConditionLabel = string.Empty;
            this.totalCopyCountLabel = string.Empty;
            this.numberLabel = string.Empty;
            this.sourceDeviceLabel = string.Empty;
            this.destinationDeviceLabel = string.Empty;
            this.dataCountLabel = string.Empty;
            this.dataCopySettingMode = eCurrentMode.E_MODE_NOT_SET;
            this.noDataMsg = string.Empty;
        }

    }

    public class PrintDataCopySettingCDC
    {
        private ushort dataCopyNo = 1;
        private string dataCopyName = string.Empty;
        private bool isEnable = true;
        private eTriggerType triggerType;
        /// <summary>
        /// The text shown for the trigger type is kept separate from TriggerType. It starts empty,
        /// and nothing here derives it from the enum.
        /// </summary>
        private string triggerTypeDisplay;
        private ulong triggerCondtnID;
        private string triggerCondition;
        /// <summary>
        /// A precomputed total for printing; nothing in this class sums the item list.
        /// </summary>
        private uint totalCount;
        private List<PrintDataCopyItemCDC> dataCopyItemList;
        private bool isDefault;

        public ushort DataCopyNo
        {
            get { return this.dataCopyNo; }
            set { this.dataCopyNo = value; }
        }

        public string DataCopyName
        {
            get { return this.dataCopyName; }
            set { this.dataCopyName = value; }
        }

        public bool IsEnable
        {
            get { return this.isEnable; }
            set { this.isEnable = value; }
        }

        public eTriggerType TriggerType
        {
            get { return this.triggerType; }
            set { this.triggerType = value; }
        }

        public string TriggerTypeDisplay
        {
            get { return this.triggerTypeDisplay; }
            set { this.triggerTypeDisplay = value; }
        }

        public ulong TriggerCondtnID
        {
            get { return this.triggerCondtnID; }
            set { this.triggerCondtnID = value; }
        }

        public string TriggerCondition
        {
            get { return this.triggerCondition; }
            set { this.triggerCondition = value; }
        }

        public uint TotalCount
        {
            get { return this.totalCount; }
            set { this.totalCount = value; }
        }

        public List<PrintDataCopyItemCDC> DataCopyItemList
        {
            get { return this.dataCopyItemList; }
            set { this.dataCopyItemList = value; }
        }

        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

        /// <summary>
        /// These print defaults differ from those of DataCopySettingCDC: the number is 0 and the
        /// trigger is rising edge instead of invalid.
        /// </summary>
        public PrintDataCopySettingCDC()
        {
            this.isDefault = true;
            this.isEnable = true;
            this.dataCopyNo = 0;
            this.dataCopyName = string.Empty;
            this.triggerType = eTriggerType.E_RISING_EDGE;
            this.triggerTypeDisplay = string.Empty;
            this.triggerCondition = string.Empty;
            this.totalCount = 0;
            this.dataCopyItemList = new List<PrintDataCopyItemCDC>();
        }
    }

    public class PrintDataCopyItemCDC
    {
        /// <summary>
        /// Kept as a string, so the row number is printed exactly as given.
        /// </summary>
        private string number;
        private string sourceDevice;
        private string destinationDevice;
        private uint dataCount = 1;

        public string Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        public string SourceDevice
        {
            get { return this.sourceDevice; }
            set { this.sourceDevice = value; }
        }

        public string DestinationDevice
        {
            get { return this.destinationDevice; }
            set { this.destinationDevice = value; }
        }

        public uint DataCount
        {
            get { return this.dataCount; }
            set { this.dataCount = value; }
        }

        /// <summary>
        /// All strings start empty rather than null, so a row can be printed before it is filled
        /// in.
        /// </summary>
        public PrintDataCopyItemCDC()
        {
            this.number = string.Empty;
            this.sourceDevice = string.Empty;
            this.destinationDevice = string.Empty;
            this.dataCount = 1;
        }
    }

}
