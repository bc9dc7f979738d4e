/*
 * Holds the alarm log settings as one mutable object. It combines the inherited batch, real-time
 * and line-chart file options with a mode, and with label strings paired with enum, flag or
 * numeric settings: storage method, monitor period, output levels, printing, paper direction,
 * buzzer and flashing options, and stop conditions. It also holds a list of
 * PrintAlarmLogChannelCDC entries. Every member is a plain get/set pair with no validation or
 * cross-field logic, so keeping related fields consistent is the caller's job. Creating an
 * instance runs the PrintCommonLogCDC constructor first and then this class's defaults. The
 * channel list starts null, and its count is a separate int that nothing here updates.
 */
using System.Collections.Generic;
namespace WindOINV3.CDC
{
    /// <summary>
    /// Derives from PrintCommonLogCDC, so each instance also carries every batch, real-time and
    /// line-chart setting defined there, read and written through the same object.
    /// </summary>
    public class PrintAlarmLogSettingCDC : PrintCommonLogCDC
    {
		#region [Private Members]
		/// <summary>
		/// Starts at E_MODE_NOT_SET. Code that reads AlarmLogSettingMode must handle that value
		/// when no mode has been assigned.
		/// </summary>
		private eCurrentMode alarmLogSettingMode;
        private string titleLabel;
        /// <summary>
        /// A plain int with no range check. Nothing here ties it to the number of entries in
        /// alarmLogChannelArray.
        /// </summary>
        private int noOfBlocks;
        /// <summary>
        /// Starts at E_INVALID_DEVICETYPE and is never changed by this class itself.
        /// </summary>
        private eDeviceType deviceType;
        /// <summary>
        /// These header strings are named after the columns of PrintAlarmLogChannelCDC: number,
        /// source device, store status, level, NoNc status, lock state, text ID, text and reference
        /// screen. They are text only and are not linked to the channel objects. No label here
        /// matches that class's EnableStatus.
        /// </summary>
        private string numberLabel;
        private string sourceDeviceLabel;
        private string storeStatusLabel;
        private string levelLabel;
        private string noNcStatusLabel;
        private string lockStateLabel;
        private string textIDLabel;
        private string textLabel;
        private string referenceScreenNoLabel;
        /// <summary>
        /// storageMethod holds the chosen enum value. storageMethodFixed and storageMethodRotate
        /// hold text for the two options, are not derived from the enum, and stay unchanged when
        /// the enum changes.
        /// </summary>
        private string storageMethodLabel;
        private eStorageMethod storageMethod;
        private string storageMethodFixed;
        private string storageMethodRotate;
        /// <summary>
        /// monitorPeriod is a short, so it holds at most 32767. It starts at 0, and this class does
        /// not fix its unit.
        /// </summary>
        private string monitorPeriodLabel;
        private short monitorPeriod;

        /// <summary>
        /// The batch and real-time output-level flags start E_UNCHECKED, while most other
        /// eCheckState fields in this class start E_INVALID_CHECK. Code that tests for "unchecked"
        /// gets different answers for fresh instances depending on which flag it reads.
        /// </summary>
        private string checkOutputLevelForBatchLabel;
        private string checkOutputLevelForRealLabel;
        private eCheckState outputAlarmLevelForBatch;
        private eCheckState outputAlarmLevelForReal;
        private string printLabel;

        /// <summary>
        /// A bool rather than an eCheckState, so it has only two states and starts false, with no
        /// separate invalid value.
        /// </summary>
        private bool isOutputPrint;

        /// <summary>
        /// The batch print flag sits with a device name kept in raw and display form. The display
        /// string is never computed from the raw name, and changing the flag does not clear either
        /// string.
        /// </summary>
        private eCheckState printCheckBatch;
        private string printCheckBatchLabel;
        private string printBatchDeviceName;
        private string printBatchDeviceNameDisplay;
        private string printBatchDeviceNameLabel;

        /// <summary>
        /// A flag with its own label and no related value field. It starts at E_INVALID_CHECK.
        /// </summary>
        private eCheckState printSecond;
        private string printSecondLabel;

        /// <summary>
        /// paperDirection starts at E_INVALID_DIRECTION. directionVertical and directionHorizantal
        /// are text for the two choices, kept under the spelling Horizantal, and neither is chosen
        /// by the enum value.
        /// </summary>
        private ePaperDirection paperDirection;
        private string paperDirectionLabel;
        private string directionVertical;
        private string directionHorizantal;

        /// <summary>
        /// optionLabel and buzzerFlashingLabel are group labels with no flag of their own.
        /// triggerBuzzer and screenFlashing each carry their own flag and label.
        /// </summary>
        private string optionLabel;
        private eCheckState triggerBuzzer;
        private string triggerBuzzerLabel;

        private eCheckState screenFlashing;
        private string screenFlashingLabel;
        private string buzzerFlashingLabel;

        /// <summary>
        /// checkAllAlarm, alarmSpecifiedLevel and onlyFirstAlarm are independent flags. Nothing
        /// here stops more than one from being checked at once, so any either-or rule has to be
        /// enforced by whoever sets them.
        /// </summary>
        private eCheckState checkAllAlarm;
        private string checkAllAlarmLabel;
        private eCheckState alarmSpecifiedLevel;
        private string alarmSpecifiedLevelLabel;
        /// <summary>
        /// An int level with no bounds check. It starts at 2, while PrintAlarmLogChannelCDC starts
        /// its alarmLevel at 1.
        /// </summary>
        private int specifiedLevel;
        private eCheckState onlyFirstAlarm;
        private string onlyFirstAlarmLabel;

        /// <summary>
        /// stopBuzzerFlashingLabel is a group label with no flag. The two stop conditions below it
        /// each keep a flag and a label.
        /// </summary>
        private string stopBuzzerFlashingLabel;
        private eCheckState checkEveryWhereInScreen;
        private string checkEveryWhereInScreenLabel;
        private eCheckState pressCheckOrAll;
        private string pressCheckOrAllLabel;

        /// <summary>
        /// A stop flag and its label. Like the others it starts E_INVALID_CHECK and is not tied to
        /// any other field.
        /// </summary>
        private eCheckState allAlarmRecovered;
        private string allAlarmRecoveredLabel;

        /// <summary>
        /// Starts null, so Add, Count or foreach on AlarmLogChannelArray throws
        /// NullReferenceException until a list is assigned. The setter stores the reference it is
        /// given, so the caller and this object share one list.
        /// </summary>
        private List<PrintAlarmLogChannelCDC> alarmLogChannelArray;
        /// <summary>
        /// Kept apart from the list and never updated when the list changes. For example, assigning
        /// a list of 3 channels leaves this at 0 until a caller sets it to 3.
        /// </summary>
        private int alarmLogChannelArrayCount;
        /// <summary>
        /// A message string with no link to the list. This class never sets it based on whether the
        /// list is null or empty.
        /// </summary>
        private string noDataMsg;
        #endregion

        #region [Public Members]
        /// <summary>
        /// Returns whatever mode was last stored, with no check that it differs from
        /// E_MODE_NOT_SET.
        /// </summary>
        public eCurrentMode AlarmLogSettingMode
        {
            get
            {
                return alarmLogSettingMode;
            }

            set
            {
                alarmLogSettingMode = value;
            }
        }

        public string TitleLabel
        {
            get
            {
                return titleLabel;
            }

            set
            {
                titleLabel = value;
            }
        }

        /// <summary>
        /// Setting a block count does not resize or validate alarmLogChannelArray.
        /// </summary>
        public int NoOfBlocks
        {
            get
            {
                return noOfBlocks;
            }

            set
            {
                noOfBlocks = value;
            }
        }

        public eDeviceType DeviceType
        {
            get
            {
                return deviceType;
            }

            set
            {
                deviceType = value;
            }
        }

        public string NumberLabel
        {
            get
            {
                return numberLabel;
            }

            set
            {
                numberLabel = value;
            }
        }

        public string SourceDeviceLabel
        {
            get
            {
                return sourceDeviceLabel;
            }

            set
            {
                sourceDeviceLabel = value;
            }
        }

        public string StoreStatusLabel
        {
            get
            {
                return storeStatusLabel;
            }

            set
            {
                storeStatusLabel = value;
            }
        }

        public string LevelLabel
        {
            get
            {
                return levelLabel;
            }

            set
            {
                levelLabel = value;
            }
        }

        public string NoNcStatusLabel
        {
            get
            {
                return noNcStatusLabel;
            }

            set
            {
                noNcStatusLabel = value;
            }
        }

        public string LockStateLabel
        {
            get
            {
                return lockStateLabel;
            }

            set
            {
                lockStateLabel = value;
            }
        }

        public string TextIDLabel
        {
            get
            {
                return textIDLabel;
            }

            set
            {
                textIDLabel = value;
            }
        }

        public string TextLabel
        {
            get
            {
                return textLabel;
            }

            set
            {
                textLabel = value;
            }
        }

        public string ReferenceScreenNoLabel
        {
            get
            {
                return referenceScreenNoLabel;
            }

            set
            {
                referenceScreenNoLabel = value;
            }
        }

        public string StorageMethodLabel
        {
            get
            {
                return storageMethodLabel;
            }

            set
            {
                storageMethodLabel = value;
            }
        }

        /// <summary>
        /// Assigning a new method leaves StorageMethodFixed and StorageMethodRotate untouched; they
        /// stay text for the options.
        /// </summary>
        public eStorageMethod StorageMethod
        {
            get
            {
                return storageMethod;
            }

            set
            {
                storageMethod = value;
            }
        }

        public string StorageMethodFixed
        {
            get
            {
                return storageMethodFixed;
            }

            set
            {
                storageMethodFixed = value;
            }
        }

        public string StorageMethodRotate
        {
            get
            {
                return storageMethodRotate;
            }

            set
            {
                storageMethodRotate = value;
            }
        }

        public string MonitorPeriodLabel
        {
            get
            {
                return monitorPeriodLabel;
            }

            set
            {
                monitorPeriodLabel = value;
            }
        }

        /// <summary>
        /// Accepts any short, including zero and negative values.
        /// </summary>
        public short MonitorPeriod
        {
            get
            {
                return monitorPeriod;
            }

            set
            {
                monitorPeriod = value;
            }
        }

        public string CheckOutputLevelForBatchLabel
        {
            get
            {
                return checkOutputLevelForBatchLabel;
            }

            set
            {
                checkOutputLevelForBatchLabel = value;
            }
        }

        public string CheckOutputLevelForRealLabel
        {
            get
            {
                return checkOutputLevelForRealLabel;
            }

            set
            {
                checkOutputLevelForRealLabel = value;
            }
        }

        public eCheckState OutputAlarmLevelForBatch
        {
            get
            {
                return outputAlarmLevelForBatch;
            }

            set
            {
                outputAlarmLevelForBatch = value;
            }
        }

        public eCheckState OutputAlarmLevelForReal
        {
            get
            {
                return outputAlarmLevelForReal;
            }

            set
            {
                outputAlarmLevelForReal = value;
            }
        }

        public string PrintLabel
        {
            get
            {
                return printLabel;
            }

            set
            {
                printLabel = value;
            }
        }

        /// <summary>
        /// Independent of PrintCheckBatch and PrintSecond. Setting one flag does not change the
        /// others.
        /// </summary>
        public bool IsOutputPrint
        {
            get
            {
                return isOutputPrint;
            }

            set
            {
                isOutputPrint = value;
            }
        }

        public eCheckState PrintCheckBatch
        {
            get
            {
                return printCheckBatch;
            }

            set
            {
                printCheckBatch = value;
            }
        }

        public string PrintCheckBatchLabel
        {
            get
            {
                return printCheckBatchLabel;
            }

            set
            {
                printCheckBatchLabel = value;
            }
        }

        /// <summary>
        /// Holds the raw device name. The setter does not update PrintBatchDeviceNameDisplay, so
        /// both must be set for them to match.
        /// </summary>
        public string PrintBatchDeviceName
        {
            get
            {
                return printBatchDeviceName;
            }

            set
            {
                printBatchDeviceName = value;
            }
        }

        public string PrintBatchDeviceNameDisplay
        {
            get
            {
                return printBatchDeviceNameDisplay;
            }

            set
            {
                printBatchDeviceNameDisplay = value;
            }
        }

        public string PrintBatchDeviceNameLabel
        {
            get
            {
                return printBatchDeviceNameLabel;
            }

            set
            {
                printBatchDeviceNameLabel = value;
            }
        }

        public eCheckState PrintSecond
        {
            get
            {
                return printSecond;
            }

            set
            {
                printSecond = value;
            }
        }

        public string PrintSecondLabel
        {
            get
            {
                return printSecondLabel;
            }

            set
            {
                printSecondLabel = value;
            }
        }

        /// <summary>
        /// Returns E_INVALID_DIRECTION until a caller assigns a direction.
        /// </summary>
        public ePaperDirection PaperDirection
        {
            get
            {
                return paperDirection;
            }

            set
            {
                paperDirection = value;
            }
        }

        public string PaperDirectionLabel
        {
            get
            {
                return paperDirectionLabel;
            }

            set
            {
                paperDirectionLabel = value;
            }
        }

        public string DirectionVertical
        {
            get
            {
                return directionVertical;
            }

            set
            {
                directionVertical = value;
            }
        }

        public string DirectionHorizantal
        {
            get
            {
                return directionHorizantal;
            }

            set
            {
                directionHorizantal = value;
            }
        }

        public string OptionLabel
        {
            get
            {
                return optionLabel;
            }

            set
            {
                optionLabel = value;
            }
        }

        public eCheckState TriggerBuzzer
        {
            get
            {
                return triggerBuzzer;
            }

            set
            {
                triggerBuzzer = value;
            }
        }

        public string TriggerBuzzerLabel
        {
            get
            {
                return triggerBuzzerLabel;
            }

            set
            {
                triggerBuzzerLabel = value;
            }
        }

        public eCheckState ScreenFlashing
        {
            get
            {
                return screenFlashing;
            }

            set
            {
                screenFlashing = value;
            }
        }

        public string ScreenFlashingLabel
        {
            get
            {
                return screenFlashingLabel;
            }

            set
            {
                screenFlashingLabel = value;
            }
        }

        public string BuzzerFlashingLabel
        {
            get
            {
                return buzzerFlashingLabel;
            }

            set
            {
                buzzerFlashingLabel = value;
            }
        }

        public eCheckState CheckAllAlarm
        {
            get
            {
                return checkAllAlarm;
            }

            set
            {
                checkAllAlarm = value;
            }
        }

        public string CheckAllAlarmLabel
        {
            get
            {
                return checkAllAlarmLabel;
            }

            set
            {
                checkAllAlarmLabel = value;
            }
        }

        public eCheckState AlarmSpecifiedLevel
        {
            get
            {
                return alarmSpecifiedLevel;
            }

            set
            {
                alarmSpecifiedLevel = value;
            }
        }

        public string AlarmSpecifiedLevelLabel
        {
            get
            {
                return alarmSpecifiedLevelLabel;
            }

            set
            {
                alarmSpecifiedLevelLabel = value;
            }
        }

        /// <summary>
        /// Any int is accepted. Setting a level does not turn AlarmSpecifiedLevel on.
        /// </summary>
        public int SpecifiedLevel
        {
            get
            {
                return specifiedLevel;
            }

            set
            {
                specifiedLevel = value;
            }
        }

        public eCheckState OnlyFirstAlarm
        {
            get
            {
                return onlyFirstAlarm;
            }

            set
            {
                onlyFirstAlarm = value;
            }
        }

        public string OnlyFirstAlarmLabel
        {
            get
            {
                return onlyFirstAlarmLabel;
            }

            set
            {
                onlyFirstAlarmLabel = value;
            }
        }

        public string StopBuzzerFlashingLabel
        {
            get
            {
                return stopBuzzerFlashingLabel;
            }

            set
            {
                stopBuzzerFlashingLabel = value;
            }
        }

        public eCheckState CheckEveryWhereInScreen
        {
            get
            {
                return checkEveryWhereInScreen;
            }

            set
            {
                checkEveryWhereInScreen = value;
            }
        }

        public string CheckEveryWhereInScreenLabel
        {
            get
            {
                return checkEveryWhereInScreenLabel;
            }

            set
            {
                checkEveryWhereInScreenLabel = value;
            }
        }

        public eCheckState PressCheckOrAll
        {
            get
            {
                return pressCheckOrAll;
            }

            set
            {
                pressCheckOrAll = value;
            }
        }

        public string PressCheckOrAllLabel
        {
            get
            {
                return pressCheckOrAllLabel;
            }

            set
            {
                pressCheckOrAllLabel = value;
            }
        }

        public eCheckState AllAlarmRecovered
        {
            get
            {
                return allAlarmRecovered;
            }

            set
            {
                allAlarmRecovered = value;
            }
        }

        public string AllAlarmRecoveredLabel
        {
            get
            {
                return allAlarmRecoveredLabel;
            }

            set
            {
                allAlarmRecoveredLabel = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so edits made through the returned list
        /// change this object's contents. Null is returned until a list is assigned.
        /// </summary>
        public List<PrintAlarmLogChannelCDC> AlarmLogChannelArray
        {
            get
            {
                return alarmLogChannelArray;
            }

            set
            {
                alarmLogChannelArray = value;
            }
        }

        /// <summary>
        /// Returns only the stored number, never the live Count of AlarmLogChannelArray.
        /// </summary>
        public int AlarmLogChannelArrayCount
        {
            get
            {
                return alarmLogChannelArrayCount;
            }

            set
            {
                alarmLogChannelArrayCount = value;
            }
        }

        /// <summary>
        /// Returns the stored text as set, string.Empty by default.
        /// </summary>
        public string NoDataMsg
        {
            get
            {
                return noDataMsg;
            }

            set
            {
                noDataMsg = value;
            }
        }
        #endregion

        #region [Constructor]
        /// <summary>
        /// Runs after the PrintCommonLogCDC constructor, so base defaults are already in place, and
        /// it does not overwrite any base field. Here labels start at string.Empty, and enum
        /// settings start at their E_INVALID_ or E_MODE_NOT_SET member.
        /// </summary>
        public PrintAlarmLogSettingCDC()
        {
			alarmLogSettingMode                                     = eCurrentMode.E_MODE_NOT_SET;
			titleLabel                                              = string.Empty;
            noOfBlocks                                              = 0;
            deviceType                                              = eDeviceType.E_INVALID_DEVICETYPE;
            numberLabel                                             = string.Empty;
            sourceDeviceLabel                                       = string.Empty;
            storeStatusLabel                                        = string.Empty;
            levelLabel                                              = string.Empty;
            noNcStatusLabel                                         = string.Empty;
            lockStateLabel                                          = string.Empty;
            textIDLabel                                             = string.Empty;
            textLabel                                               = string.Empty;
            referenceScreenNoLabel                                  = string.Empty;
            storageMethodLabel                                      = string.Empty;
            storageMethod                                           = eStorageMethod.E_INVALID_STORAGEMETHOD;
            storageMethodFixed                                      = string.Empty;
            storageMethodRotate                                     = string.Empty;
            monitorPeriodLabel                                      = string.Empty;
            monitorPeriod                                           = 0;

            checkOutputLevelForBatchLabel                           = string.Empty;
            checkOutputLevelForRealLabel                            = string.Empty;
            // Only these two flags and alarmSpecifiedLevel start E_UNCHECKED. Every other
            // eCheckState field in this class starts E_INVALID_CHECK.
            outputAlarmLevelForBatch                                = eCheckState.E_UNCHECKED;
            outputAlarmLevelForReal                                 = eCheckState.E_UNCHECKED;
            printLabel                                              = string.Empty;

            isOutputPrint                                           = false;

            printCheckBatch                                         = eCheckState.E_INVALID_CHECK;
            printCheckBatchLabel                                    = string.Empty;
            printBatchDeviceName                                    = string.Empty;
            printBatchDeviceNameDisplay                             = string.Empty;
            printBatchDeviceNameLabel                               = string.Empty;

            printSecond                                             = eCheckState.E_INVALID_CHECK;
            printSecondLabel                                        = string.Empty;

            paperDirection                                          = ePaperDirection.E_INVALID_DIRECTION;
            paperDirectionLabel                                     = string.Empty;
            directionVertical                                       = string.Empty;
            directionHorizantal                                     = string.Empty;

            optionLabel                                             = string.Empty;
            triggerBuzzer                                           = eCheckState.E_INVALID_CHECK;
            triggerBuzzerLabel                                      = string.Empty;

            screenFlashing                                          = eCheckState.E_INVALID_CHECK;
            screenFlashingLabel                                     = string.Empty;
            buzzerFlashingLabel                                     = string.Empty;

            checkAllAlarm                                           = eCheckState.E_INVALID_CHECK;
            checkAllAlarmLabel                                      = string.Empty;
            alarmSpecifiedLevel                                     = eCheckState.E_UNCHECKED;
            alarmSpecifiedLevelLabel                                = string.Empty;
            // The default level 2 is in place even though alarmSpecifiedLevel starts unchecked, so
            // a number is present before that option is turned on.
            specifiedLevel                                          = 2;
            onlyFirstAlarm                                          = eCheckState.E_INVALID_CHECK;
            onlyFirstAlarmLabel                                     = string.Empty;

            stopBuzzerFlashingLabel                                 = string.Empty;
            checkEveryWhereInScreen                                 = eCheckState.E_INVALID_CHECK;
            checkEveryWhereInScreenLabel                            = string.Empty;
            pressCheckOrAll                                         = eCheckState.E_INVALID_CHECK;
            pressCheckOrAllLabel                                    = string.Empty;

            allAlarmRecovered                                       = eCheckState.E_INVALID_CHECK;
            allAlarmRecoveredLabel                                  = string.Empty;

            // Null here, distinct from an empty list with count 0. Code must test for null before
            // reading the list.
            alarmLogChannelArray                                    = null;
            alarmLogChannelArrayCount                               = 0;
            noDataMsg                                               = string.Empty;
        }
        #endregion
    }
}
