/*
 * Holds the file output options shared by log settings. It has a batch set and a real-time set of
 * the same shape, each with an enable flag, a file name, a name-from-device flag with raw and
 * display device strings, an add-device-address flag with raw and display strings, and a time
 * stamp string. It also keeps a label string for each of those, an external memory device label,
 * and a line-chart data log flag with its label and file name. Every member is a plain get/set
 * pair with no validation, and the batch and real-time sets never read or copy each other.
 * PrintAlarmLogSettingCDC inherits from this class, so this constructor runs first whenever such
 * an object is created.
 */
namespace WindOINV3.CDC
{
    /// <summary>
    /// Neither sealed nor abstract, so it can be created on its own or serve as a base class.
    /// Derived objects get every member below.
    /// </summary>
    public class PrintCommonLogCDC
    {
        /// <summary>
        /// The batch enable flag and the batch file name are independent. Unchecking the flag does
        /// not clear the name.
        /// </summary>
        private eCheckState checkBatch;
        private string batchFileName;
        /// <summary>
        /// The flag marks whether the file name comes from a device, and the two strings hold that
        /// device in raw and display form. Changing the flag neither clears nor fills the strings,
        /// and the display text is never derived from the raw name.
        /// </summary>
        private eCheckState checkSpecifyFileNamebyValueOfDeviceBatch;
        private string specifyFileNamebyValueOfDeviceBatch;
        private string specifyFileNamebyValueOfDeviceBatchDisplay;

        /// <summary>
        /// Same pattern for adding a device address to the file name: a flag, a raw string and a
        /// separate display string, each set on its own.
        /// </summary>
        private eCheckState checkAddDeviceAddresstoFileNameBatch;
        private string addDeviceAddresstoFileNameBatch;
        private string addDeviceAddresstoFileNameBatchDisplay;
        /// <summary>
        /// A string, not a DateTime, so no parsing or format check happens when it is stored.
        /// </summary>
        private string timeStampBatch;

        /// <summary>
        /// Mirror of the batch block above for real-time output. A change made to a batch member
        /// has to be repeated here by hand if both blocks should stay alike.
        /// </summary>
        private eCheckState checkRealTime;
        private string realTimeFileName;
        private eCheckState checkSpecifyFileNamebyValueOfDeviceRealTime;
        private string specifyFileNamebyValueOfDeviceRealTime;
        private string specifyFileNamebyValueOfDeviceRealTimeDisplay;

        private eCheckState checkAddDeviceAddresstoFileNameRealTime;
        private string addDeviceAddresstoFileNameRealTime;
        private string addDeviceAddresstoFileNameRealTimeDisplay;
        /// <summary>
        /// The real-time time stamp, also held as unchecked text.
        /// </summary>
        private string timeStampRealTime;

        /// <summary>
        /// One label shared by both blocks, not split into batch and real-time forms.
        /// </summary>
        private string externalMemoryDeviceLabel;

        /// <summary>
        /// Labels for the batch block: one for the flag, one for the file name, and one CSV label.
        /// They are text only and do not change the values they describe.
        /// </summary>
        private string checkBatchLabel;
        private string batchFileNameLabel;
        private string batchCSVLabel;

        /// <summary>
        /// Labels for the two batch file-name options and the batch time stamp, kept apart from the
        /// option values themselves.
        /// </summary>
        private string checkSpecifyFileNameBatchLabel;
        private string checkAddDeviceAddresstoFileNameBatchLabel;
        private string timeStampBatchLabel;

        /// <summary>
        /// Real-time counterparts of the batch labels above, set independently of them.
        /// </summary>
        private string checkRealTimeLabel;
        private string realTimeFileNameLabel;
        private string realTimeCSVLabel;

        private string checkSpecifyFileNameRealTimeLabel;
        private string checkAddDeviceAddresstoFileNameRealTimeLabel;
        private string timeStampRealTimeLabel;

        /* Save data log of line chart */
        private eCheckState saveDataLogForLinechart;
        private string dataLogDataForLineChartLabel;
        /// <summary>
        /// The file name for line-chart data, stored apart from RealTimeFileName and BatchFileName.
        /// </summary>
        private string dataLogDataForLineChartFileName;

        public eCheckState CheckBatch
        {
            get
            {
                return checkBatch;
            }

            set
            {
                checkBatch = value;
            }
        }

        public string BatchFileName
        {
            get
            {
                return batchFileName;
            }

            set
            {
                batchFileName = value;
            }
        }

        /// <summary>
        /// Returns only the stored flag. Whether SpecifyFileNamebyValueOfDeviceBatch holds a device
        /// name is not checked.
        /// </summary>
        public eCheckState CheckSpecifyFileNamebyValueOfDeviceBatch
        {
            get
            {
                return checkSpecifyFileNamebyValueOfDeviceBatch;
            }

            set
            {
                checkSpecifyFileNamebyValueOfDeviceBatch = value;
            }
        }

        public string SpecifyFileNamebyValueOfDeviceBatch
        {
            get
            {
                return specifyFileNamebyValueOfDeviceBatch;
            }

            set
            {
                specifyFileNamebyValueOfDeviceBatch = value;
            }
        }

        public string SpecifyFileNamebyValueOfDeviceBatchDisplay
        {
            get
            {
                return specifyFileNamebyValueOfDeviceBatchDisplay;
            }

            set
            {
                specifyFileNamebyValueOfDeviceBatchDisplay = value;
            }
        }

        public eCheckState CheckAddDeviceAddresstoFileNameBatch
        {
            get
            {
                return checkAddDeviceAddresstoFileNameBatch;
            }

            set
            {
                checkAddDeviceAddresstoFileNameBatch = value;
            }
        }

        /// <summary>
        /// Raw form of the device address. The setter does not touch
        /// AddDeviceAddresstoFileNameBatchDisplay.
        /// </summary>
        public string AddDeviceAddresstoFileNameBatch
        {
            get
            {
                return addDeviceAddresstoFileNameBatch;
            }

            set
            {
                addDeviceAddresstoFileNameBatch = value;
            }
        }

        public string AddDeviceAddresstoFileNameBatchDisplay
        {
            get
            {
                return addDeviceAddresstoFileNameBatchDisplay;
            }

            set
            {
                addDeviceAddresstoFileNameBatchDisplay = value;
            }
        }

        public string TimeStampBatch
        {
            get
            {
                return timeStampBatch;
            }

            set
            {
                timeStampBatch = value;
            }
        }

        public eCheckState CheckRealTime
        {
            get
            {
                return checkRealTime;
            }

            set
            {
                checkRealTime = value;
            }
        }

        public string RealTimeFileName
        {
            get
            {
                return realTimeFileName;
            }

            set
            {
                realTimeFileName = value;
            }
        }

        /// <summary>
        /// Real-time counterpart of CheckSpecifyFileNamebyValueOfDeviceBatch. Setting one never
        /// changes the other.
        /// </summary>
        public eCheckState CheckSpecifyFileNamebyValueOfDeviceRealTime
        {
            get
            {
                return checkSpecifyFileNamebyValueOfDeviceRealTime;
            }

            set
            {
                checkSpecifyFileNamebyValueOfDeviceRealTime = value;
            }
        }

        public string SpecifyFileNamebyValueOfDeviceRealTime
        {
            get
            {
                return specifyFileNamebyValueOfDeviceRealTime;
            }

            set
            {
                specifyFileNamebyValueOfDeviceRealTime = value;
            }
        }

        public string SpecifyFileNamebyValueOfDeviceRealTimeDisplay
        {
            get
            {
                return specifyFileNamebyValueOfDeviceRealTimeDisplay;
            }

            set
            {
                specifyFileNamebyValueOfDeviceRealTimeDisplay = value;
            }
        }

        public eCheckState CheckAddDeviceAddresstoFileNameRealTime
        {
            get
            {
                return checkAddDeviceAddresstoFileNameRealTime;
            }

            set
            {
                checkAddDeviceAddresstoFileNameRealTime = value;
            }
        }

        public string AddDeviceAddresstoFileNameRealTime
        {
            get
            {
                return addDeviceAddresstoFileNameRealTime;
            }

            set
            {
                addDeviceAddresstoFileNameRealTime = value;
            }
        }

        public string AddDeviceAddresstoFileNameRealTimeDisplay
        {
            get
            {
                return addDeviceAddresstoFileNameRealTimeDisplay;
            }

            set
            {
                addDeviceAddresstoFileNameRealTimeDisplay = value;
            }
        }

        public string TimeStampRealTime
        {
            get
            {
                return timeStampRealTime;
            }

            set
            {
                timeStampRealTime = value;
            }
        }

        /// <summary>
        /// Accepts any string, including null, with no check.
        /// </summary>
        public string ExternalMemoryDeviceLabel
        {
            get
            {
                return externalMemoryDeviceLabel;
            }

            set
            {
                externalMemoryDeviceLabel = value;
            }
        }

        public string CheckBatchLabel
        {
            get
            {
                return checkBatchLabel;
            }

            set
            {
                checkBatchLabel = value;
            }
        }

        public string BatchFileNameLabel
        {
            get
            {
                return batchFileNameLabel;
            }

            set
            {
                batchFileNameLabel = value;
            }
        }

        public string BatchCSVLabel
        {
            get
            {
                return batchCSVLabel;
            }

            set
            {
                batchCSVLabel = value;
            }
        }

        public string CheckSpecifyFileNameBatchLabel
        {
            get
            {
                return checkSpecifyFileNameBatchLabel;
            }

            set
            {
                checkSpecifyFileNameBatchLabel = value;
            }
        }

        public string CheckAddDeviceAddresstoFileNameBatchLabel
        {
            get
            {
                return checkAddDeviceAddresstoFileNameBatchLabel;
            }

            set
            {
                checkAddDeviceAddresstoFileNameBatchLabel = value;
            }
        }

        public string TimeStampBatchLabel
        {
            get
            {
                return timeStampBatchLabel;
            }

            set
            {
                timeStampBatchLabel = value;
            }
        }

        public string CheckRealTimeLabel
        {
            get
            {
                return checkRealTimeLabel;
            }

            set
            {
                checkRealTimeLabel = value;
            }
        }

        public string RealTimeFileNameLabel
        {
            get
            {
                return realTimeFileNameLabel;
            }

            set
            {
                realTimeFileNameLabel = value;
            }
        }

        public string RealTimeCSVLabel
        {
            get
            {
                return realTimeCSVLabel;
            }

            set
            {
                realTimeCSVLabel = value;
            }
        }

        public string CheckSpecifyFileNameRealTimeLabel
        {
            get
            {
                return checkSpecifyFileNameRealTimeLabel;
            }

            set
            {
                checkSpecifyFileNameRealTimeLabel = value;
            }
        }

        public string CheckAddDeviceAddresstoFileNameRealTimeLabel
        {
            get
            {
                return checkAddDeviceAddresstoFileNameRealTimeLabel;
            }

            set
            {
                checkAddDeviceAddresstoFileNameRealTimeLabel = value;
            }
        }

        public string TimeStampRealTimeLabel
        {
            get
            {
                return timeStampRealTimeLabel;
            }

            set
            {
                timeStampRealTimeLabel = value;
            }
        }

        /// <summary>
        /// Its default of E_UNCHECKED comes from the constructor, not from the enum's default
        /// value.
        /// </summary>
        public eCheckState SaveDataLogForLinechart
        {
            get
            {
                return saveDataLogForLinechart;
            }

            set
            {
                saveDataLogForLinechart = value;
            }
        }

        public string DataLogDataForLineChartLabel
        {
            get
            {
                return dataLogDataForLineChartLabel;
            }

            set
            {
                dataLogDataForLineChartLabel = value;
            }
        }

        public string DataLogDataForLineChartFileName
        {
            get
            {
                return dataLogDataForLineChartFileName;
            }

            set
            {
                dataLogDataForLineChartFileName = value;
            }
        }



        /// <summary>
        /// Every flag in the batch and real-time blocks starts at E_INVALID_CHECK, and every string
        /// at string.Empty, so string getters return non-null text until a caller assigns null.
        /// </summary>
        public PrintCommonLogCDC()
        {
            checkBatch                                              = eCheckState.E_INVALID_CHECK;
            batchFileName                                           = string.Empty;

            checkSpecifyFileNamebyValueOfDeviceBatch                = eCheckState.E_INVALID_CHECK;
            specifyFileNamebyValueOfDeviceBatch                     = string.Empty;
            specifyFileNamebyValueOfDeviceBatchDisplay              = string.Empty;

            checkAddDeviceAddresstoFileNameBatch                    = eCheckState.E_INVALID_CHECK;
            addDeviceAddresstoFileNameBatch                         = string.Empty;
            addDeviceAddresstoFileNameBatchDisplay                  = string.Empty;
            timeStampBatch                                          = string.Empty;

            checkRealTime                                           = eCheckState.E_INVALID_CHECK;
            realTimeFileName                                        = string.Empty;
            checkSpecifyFileNamebyValueOfDeviceRealTime             = eCheckState.E_INVALID_CHECK;
            specifyFileNamebyValueOfDeviceRealTime                  = string.Empty;
            specifyFileNamebyValueOfDeviceRealTimeDisplay           = string.Empty;

            checkAddDeviceAddresstoFileNameRealTime                 = eCheckState.E_INVALID_CHECK;
            addDeviceAddresstoFileNameRealTime                      = string.Empty;
            addDeviceAddresstoFileNameRealTimeDisplay               = string.Empty;
            timeStampRealTime                                       = string.Empty;

            externalMemoryDeviceLabel                               = string.Empty;

            checkBatchLabel                                         = string.Empty;
            batchFileNameLabel                                      = string.Empty;
            batchCSVLabel                                           = string.Empty;

            checkSpecifyFileNameBatchLabel                          = string.Empty;
            checkAddDeviceAddresstoFileNameBatchLabel               = string.Empty;
            timeStampBatchLabel                                     = string.Empty;

            checkRealTimeLabel                                      = string.Empty;
            realTimeFileNameLabel                                   = string.Empty;
            realTimeCSVLabel                                        = string.Empty;

            checkSpecifyFileNameRealTimeLabel                       = string.Empty;
            checkAddDeviceAddresstoFileNameRealTimeLabel            = string.Empty;
            timeStampRealTimeLabel                                  = string.Empty;

            // A derived object such as PrintAlarmLogSettingCDC keeps this default unless it is
            // overwritten later, because the derived constructor sets no base field.
            saveDataLogForLinechart                                 = eCheckState.E_UNCHECKED;
            dataLogDataForLineChartLabel                  = string.Empty;
            dataLogDataForLineChartFileName             = string.Empty;
        }
    }
}
