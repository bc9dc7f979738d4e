/*
 * Holds, with no logic of its own, the data for printing recipe channel settings.
 * PrintRecipeChannelCDC is one channel row inside a recipe block, and it pairs each enum or device
 * value with a separate display string. PrintRecipeDataSettingCDC gathers the label texts, a list
 * of those rows, two counts and a no-data message. Nothing here derives a display string from its
 * value, or a count from the list, so whoever fills these objects must set each pair and each
 * count itself. Both classes start from empty strings, zeros and the enums' invalid members, and
 * the row list starts as null.
 */
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// The class for print recipe channel 
    /// </summary>
    public class PrintRecipeChannelCDC
    {
        #region Fields
        /// <summary>
        /// Block and channel positions are plain ints with no range check. Both start at 0, so an
        /// unfilled row reports the same position as a real first row would.
        /// </summary>
        private int blockIndex;
        private int channelIndex;
        private string number;
        /// <summary>
        /// Each enum field below has a matching display string field. The two are stored
        /// independently: setting AccessTo leaves AccessToDisplay unchanged, and the pair can
        /// disagree if only one is written.
        /// </summary>
        private eAccessTo accessTo;
        private string accessToDisplay;
        private eReadWriteProperty triggerSetting;
        private string triggerSettingDisplay;
        /// <summary>
        /// Each device string has its own display copy. Both are stored exactly as given; this
        /// class applies no case change or other conversion between them.
        /// </summary>
        private string readTriggerDevice;
        private string readTriggerDeviceDisplay;
        private string writeTriggerDevice;
        private string writeTriggerDeviceDisplay;
        /// <summary>
        /// The recipe name is the only text value in the row that has no paired display field.
        /// </summary>
        private string recipeName;
        private string targetTopDevice;
        private string targetTopDeviceDisplay;
        private eDataType dataType;
        private string dataTypeDisplay;
        /// <summary>
        /// The device count is a short, so it holds -32768 to 32767. No setter here rejects zero or
        /// negative values.
        /// </summary>
        private short noofDevices;
        private eDisplayType displayType;
        private string displayTypeDisplay;
        #endregion

        #region For Serialize

        /// <summary>
        /// Index of block
        /// </summary>
        public int BlockIndex
        {
            get { return this.blockIndex; }
            set { this.blockIndex = value; }
        }

        /// <summary>
        /// Index of channel
        /// </summary>
        public int ChannelIndex
        {
            get { return this.channelIndex; }
            set { this.channelIndex = value; }
        }

        /// <summary>
        /// Number
        /// </summary>
        public string Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        /// <summary>
        /// Access To
        /// </summary>
        public eAccessTo AccessTo
        {
            get { return this.accessTo; }
            set { this.accessTo = value; }
        }

        /// <summary>
        /// eAccessTo to string
        /// </summary>
        public string AccessToDisplay
        {
            // Returns the stored text only; it is not computed from AccessTo. For example, on a
            // row from the default constructor, setting AccessTo still leaves this getter
            // returning String.Empty until AccessToDisplay is assigned too.
            get { return accessToDisplay; }
            set { this.accessToDisplay = value; }
        }

        /// <summary>
        /// Set Trigger Settings
        /// </summary>
        public eReadWriteProperty TriggerSetting
        {
            get { return this.triggerSetting; }
            set { this.triggerSetting = value; }
        }

        /// <summary>
        /// eReadWriteProperty to string
        /// </summary>
        public string TriggerSettingDisplay
        {
            get { return this.triggerSettingDisplay; }
            set { this.triggerSettingDisplay = value; }
        }

        /// <summary>
        /// Read Trigger Device
        /// </summary>
        public string ReadTriggerDevice
        {
            get { return this.readTriggerDevice; }
            set { this.readTriggerDevice = value; }
        }

        /// <summary>
        /// Read Trigger Device to upper string
        /// </summary>
        public string ReadTriggerDeviceDisplay
        {
            // Returns exactly what was last assigned, whatever the summary says. Setting
            // ReadTriggerDevice to "abc" leaves this value empty, and assigning "abc" here keeps
            // it lower case.
            get { return this.readTriggerDeviceDisplay; }
            set { this.readTriggerDeviceDisplay = value; }
        }

        /// <summary>
        /// Write Trigger Device
        /// </summary>
        public string WriteTriggerDevice
        {
            get { return this.writeTriggerDevice; }
            set { this.writeTriggerDevice = value; }
        }

        /// <summary>
        /// Write Trigger Device to upper string
        /// </summary>
        public string WriteTriggerDeviceDisplay
        {
            get { return this.writeTriggerDeviceDisplay; }
            set { this.writeTriggerDeviceDisplay = value; }
        }

        /// <summary>
        /// Recipe Name
        /// </summary>
        public string RecipeName
        {
            get { return this.recipeName; }
            set { this.recipeName = value; }
        }

        /// <summary>
        /// Target Top Device
        /// </summary>
        public string TargetTopDevice
        {
            get { return this.targetTopDevice; }
            set { this.targetTopDevice = value; }
        }

        /// <summary>
        /// Target Top Device to upper string
        /// </summary>
        public string TargetTopDeviceDisplay
        {
            get { return this.targetTopDeviceDisplay; }
            set { this.targetTopDeviceDisplay = value; }
        }

        /// <summary>
        /// Data Type
        /// </summary>
        public eDataType DataType
        {
            get { return this.dataType; }
            // Assigning DataType does not touch DataTypeDisplay; callers that change one must also
            // set the other to keep a row consistent.
            set { this.dataType = value; }
        }

        /// <summary>
        /// eDataType to string
        /// </summary>
        public string DataTypeDisplay
        {
            get { return this.dataTypeDisplay; }
            set { this.dataTypeDisplay = value; }
        }

        /// <summary>
        /// No of Devices
        /// </summary>
        public short NoofDevices
        {
            get { return this.noofDevices; }
            set { this.noofDevices = value; }
        }

        /// <summary>
        /// Display Type
        /// </summary>
        public eDisplayType DisplayType
        {
            get { return this.displayType; }
            set { this.displayType = value; }
        }

        /// <summary>
        /// eDisplayType to string
        /// </summary>
        public string DisplayTypeDisplay
        {
            get { return this.displayTypeDisplay; }
            set { this.displayTypeDisplay = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PrintRecipeChannelCDC()
        {
            // Every string starts as String.Empty rather than null, so string members can be
            // called on a fresh row without a null check. The four enums start at their invalid
            // members, which lets a reader tell an unassigned enum from a real setting.
            this.blockIndex = 0;
            this.channelIndex = 0;
            this.number = String.Empty;
            this.accessTo = eAccessTo.E_INVALID_ACCESS;
            this.accessToDisplay = String.Empty;
            this.triggerSetting = eReadWriteProperty.E_INVALID_RWP;
            this.triggerSettingDisplay = String.Empty;
            this.readTriggerDevice = String.Empty;
            this.readTriggerDeviceDisplay = String.Empty;
            this.writeTriggerDevice = String.Empty;
            this.writeTriggerDeviceDisplay = String.Empty;
            this.recipeName = String.Empty;
            this.targetTopDevice = String.Empty;
            this.targetTopDeviceDisplay = String.Empty;
            this.dataType = eDataType.E_INVALID_DATATYPE;
            this.dataTypeDisplay = String.Empty;
            this.noofDevices = 0;
            this.displayType = eDisplayType.E_INVALID_DISPLAY_TYPE;
            this.displayTypeDisplay = String.Empty;
        }
        #endregion
    }

    /// <summary>
    /// PrintRecipeDataSettingCDC
    /// </summary>
    public class PrintRecipeDataSettingCDC
    {
        #region Properties

        /// <summary>
        /// Label texts: one title, plus one label for each PrintRecipeChannelCDC field except the
        /// two indexes and the display copies. Each label is an independent string set by the
        /// caller.
        /// </summary>
        private string titleLabel;

        /// <summary>
        /// TitleLabel
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        private string numberLabel;

        /// <summary>
        /// NumberLabel
        /// </summary>
        public string NumberLabel
        {
            get { return numberLabel; }
            set { numberLabel = value; }
        }

        private string accessToLabel;

        /// <summary>
        /// AccessToLabel
        /// </summary>
        public string AccessToLabel
        {
            get { return accessToLabel; }
            set { accessToLabel = value; }
        }

        private string triggerSettingLabel;

        /// <summary>
        /// TriggerSettingLabel
        /// </summary>
        public string TriggerSettingLabel
        {
            get { return triggerSettingLabel; }
            set { triggerSettingLabel = value; }
        }

        private string readTriggerDeviceLabel;

        /// <summary>
        /// ReadTriggerDeviceLabel
        /// </summary>
        public string ReadTriggerDeviceLabel
        {
            get { return readTriggerDeviceLabel; }
            set { readTriggerDeviceLabel = value; }
        }

        private string writeTriggerDeviceLabel;

        /// <summary>
        /// WriteTriggerDeviceLabel
        /// </summary>
        public string WriteTriggerDeviceLabel
        {
            get { return writeTriggerDeviceLabel; }
            set { writeTriggerDeviceLabel = value; }
        }

        private string recipeNameLabel;

        /// <summary>
        /// RecipeNameLabel
        /// </summary>
        public string RecipeNameLabel
        {
            get { return recipeNameLabel; }
            set { recipeNameLabel = value; }
        }

        private string targetTopDeviceLabel;

        /// <summary>
        /// TargetTopDeviceLabel
        /// </summary>
        public string TargetTopDeviceLabel
        {
            get { return targetTopDeviceLabel; }
            set { targetTopDeviceLabel = value; }
        }

        private string dataTypeLabel;

        /// <summary>
        /// DataTypeLabel
        /// </summary>
        public string DataTypeLabel
        {
            get { return dataTypeLabel; }
            set { dataTypeLabel = value; }
        }

        private string noofDevicesLabel;

        /// <summary>
        /// NoofDevicesLabel
        /// </summary>
        public string NoofDevicesLabel
        {
            get { return noofDevicesLabel; }
            set { noofDevicesLabel = value; }
        }

        private string displayTypeLabel;

        /// <summary>
        /// DisplayTypeLabel
        /// </summary>
        public string DisplayTypeLabel
        {
            get { return displayTypeLabel; }
            set { displayTypeLabel = value; }
        }

        /// <summary>
        /// The rows themselves. This starts null, so code that adds rows must first assign a list,
        /// and readers must handle null as well as an empty list.
        /// </summary>
        private List<PrintRecipeChannelCDC> recipeBlockArray;

        /// <summary>
        /// RecipeBlockArray
        /// </summary>
        public List<PrintRecipeChannelCDC> RecipeBlockArray
        {
            get { return recipeBlockArray; }
            set { recipeBlockArray = value; }
        }

        /// <summary>
        /// Stored apart from RecipeBlockArray, so assigning or growing the list does not update it.
        /// A list of 5 rows still reports 0 here until the caller sets 5.
        /// </summary>
        private int recipeBlockArrayCount;

        /// <summary>
        /// RecipeBlockArrayCount
        /// </summary>
        public int RecipeBlockArrayCount
        {
            get { return recipeBlockArrayCount; }
            set { recipeBlockArrayCount = value; }
        }

        /// <summary>
        /// The block count is likewise set by the caller; it is not computed from the BlockIndex
        /// values of the rows.
        /// </summary>
        private int noofBlock;

        /// <summary>
        /// NoofBlock
        /// </summary>
        public int NoofBlock
        {
            get { return noofBlock; }
            set { noofBlock = value; }
        }

        /// <summary>
        /// Message text kept next to the labels; this class holds it but does not decide when it
        /// applies.
        /// </summary>
        private string noDataMsg;

        /// <summary>
        /// NoDataMsg
        /// </summary>
        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PrintRecipeDataSettingCDC()
        {
            // Labels and message start empty rather than null. The list alone starts null, and
            // both counts start at 0, which agrees with the null list only until one of them is
            // changed.
            titleLabel = String.Empty;
            numberLabel = String.Empty;
            accessToLabel = String.Empty;
            triggerSettingLabel = String.Empty;
            readTriggerDeviceLabel = String.Empty;
            writeTriggerDeviceLabel = String.Empty;
            recipeNameLabel = String.Empty;
            targetTopDeviceLabel = String.Empty;
            dataTypeLabel = String.Empty;
            noofDevicesLabel = String.Empty;
            displayTypeLabel = String.Empty;
            recipeBlockArray = null;
            recipeBlockArrayCount = 0;
            noofBlock = 0;
            noDataMsg = String.Empty;
        }
        #endregion
    }
}
