using System;

namespace WindOINV3.ConfigurationManager
{
    /// <summary>
    /// Holds the storage-area limits of one model at a time.
    /// WNVConfigurationDataReader.ReadDataStorageAreaManagementValues overwrites every field from
    /// the matching table row. Until a row matches, all values are 0. A call whose model has no row
    /// leaves the previous model's values in place.
    /// </summary>
    public class DataStorageAreaManagementValues
    {
        /// <summary>
        /// Constructor
        /// </summary>
        private DataStorageAreaManagementValues()
        {

        }

        /// <summary>
        /// This function returns the single instance of DataStorageAreaManagementValues class.
        /// </summary>
        public static DataStorageAreaManagementValues Instance
        {
            // Created on first access and shared by every caller. The setters are public, so a
            // change made anywhere is seen everywhere.
            get
            {
                if (instance == null)
                {
                    instance = new DataStorageAreaManagementValues();
                }

                return instance;
            }
        }

        /// <summary>
        /// Retrieves the Maximum Limit of Alarm Log
        /// </summary>
        public int MaxLimitAlarmLog
        {
            get
            {
                return this.maxLimitAlarmLog;
            }
            set
            {
                this.maxLimitAlarmLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Maximum Limit of Operation Log
        /// </summary>
        public int MaxLimitOperationLog
        {
            get
            {
                return this.maxLimitOperationLog;
            }
            set
            {
                this.maxLimitOperationLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Maximum Limit of Data Log
        /// </summary>
        public int MaxLimitDataLog
        {
            get
            {
                return this.maxLimitDataLog;
            }
            set
            {
                this.maxLimitDataLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Maximum Limit of LKR
        /// </summary>
        public int MaxLimitLKR
        {
            get
            {
                return this.maxLimitLKR;
            }
            set
            {
                this.maxLimitLKR = value;
            }
        }

        /// <summary>
        /// Retrieves the Maximum Limit of LK
        /// </summary>
        public int MaxLimitLK
        {
            get
            {
                return this.maxLimitLK;
            }
            set
            {
                this.maxLimitLK = value;
            }
        }

        /// <summary>
        /// Retrieves the Minimum Limit of Alarm Log
        /// </summary>
        public int MinLimitAlarmLog
        {
            get
            {
                return this.minLimitAlarmLog;
            }
            set
            {
                this.minLimitAlarmLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Minimum Limit of Operation Log
        /// </summary>
        public int MinLimitOperationLog
        {
            get
            {
                return this.minLimitOperationLog;
            }
            set
            {
                this.minLimitOperationLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Minimum Limit of Data Log
        /// </summary>
        public int MinLimitDataLog
        {
            get
            {
                return this.minLimitDataLog;
            }
            set
            {
                this.minLimitDataLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Minimum Limit of LKR
        /// </summary>
        public int MinLimitLKR
        {
            get
            {
                return this.minLimitLKR;
            }
            set
            {
                this.minLimitLKR = value;
            }
        }

        /// <summary>
        /// Retrieves the Minimum Limit of LK
        /// </summary>
        public int MinLimitLK
        {
            get
            {
                return this.minLimitLK;
            }
            set
            {
                this.minLimitLK = value;
            }
        }

        /// <summary>
        /// Retrieves the Default Value of Alarm Log
        /// </summary>
        public int DefaultValueAlarmLog
        {
            get
            {
                return this.defaultValueAlarmLog;
            }
            set
            {
                this.defaultValueAlarmLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Default Value of Operation Log
        /// </summary>
        public int DefaultValueOperationLog
        {
            get
            {
                return this.defaultValueOperationLog;
            }
            set
            {
                this.defaultValueOperationLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Default Value of Data Log
        /// </summary>
        public int DefaultValueDataLog
        {
            get
            {
                return this.defaultValueDataLog;
            }
            set
            {
                this.defaultValueDataLog = value;
            }
        }

        /// <summary>
        /// Retrieves the Default Value of LKR
        /// </summary>
        public int DefaultValueLKR
        {
            get
            {
                return this.defaultValueLKR;
            }
            set
            {
                this.defaultValueLKR = value;
            }
        }

        /// <summary>
        /// Retrieves the Default Value of LK
        /// </summary>
        public int DefaultValueLK
        {
            get
            {
                return this.defaultValueLK;
            }
            set
            {
                this.defaultValueLK = value;
            }
        }

        /// <summary>
        /// Retrieves the Total Memory Size
        /// </summary>
        public int TotalMemorySize
        {
            get
            {
                return this.totalMemorySize;
            }
            set
            {
                this.totalMemorySize = value;
            }
        }


        /// <summary>
        /// Filled from table columns 2 to 6, in the order alarm log, operation log, data log, LKR,
        /// LK.
        /// </summary>
        private int maxLimitAlarmLog;
        private int maxLimitOperationLog;
        private int maxLimitDataLog;
        private int maxLimitLKR;
        private int maxLimitLK;

        /// <summary>
        /// Filled from columns 7 to 11, in the same order as the maximums.
        /// </summary>
        private int minLimitAlarmLog;
        private int minLimitOperationLog;
        private int minLimitDataLog;
        private int minLimitLKR;
        private int minLimitLK;

        /// <summary>
        /// Filled from columns 12 to 16, in the same order as the maximums.
        /// </summary>
        private int defaultValueAlarmLog;
        private int defaultValueOperationLog;
        private int defaultValueDataLog;
        private int defaultValueLKR;
        private int defaultValueLK;

        /// <summary>
        /// Filled from column 1 of the model's row.
        /// </summary>
        private int totalMemorySize;

        private static DataStorageAreaManagementValues instance;
    }
}
