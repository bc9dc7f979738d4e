/*
 * Loads a storage-limits table from the configuration resource named DataStorageInfo.xml and
 * copies one row of it into the DataStorageAreaManagementValues singleton. Both classes are
 * reached through lazily created static instances, so the loaded table and the copied limits are
 * shared across the process. ReadDataStorageAreaInfomrationFromXML has to run before
 * ReadDataStorageAreaManagementValues, which reads the first table of the loaded data.
 */
using System;
using System.Linq;
using System.Data;
using System.IO;

namespace WindOINV3.ConfigurationManager
{
    public class WNVConfigurationDataReader
    {
        #region Public Data

        public DataStorageInfo DataStorageInfoTable
        {
            get
            {
                return dataStorageInfoTable;
            }
        }

        /// <summary>
        /// Single instance of the configuration data reader
        /// </summary>
        /// 
        public static WNVConfigurationDataReader Instance
        {
            get
            {
                // The instance is created on first access and reused after that; nothing here ever
                // replaces it.
                if (instance == null)
                {
                    instance = new WNVConfigurationDataReader();
                }
                return instance;
            }
        }

        #endregion
        
        #region private methods

        /// <summary>
        /// This function is used to read the Data Storage Area Information (DataStorageInfo.xml)
        /// </summary>
        /// <returns>DataStorageInfo</returns>
        private DataStorageInfo ReadDataStorageAreaInfomration()
        {
            Stream stream = WNVConfigurationProvider.Instance.GetConfigurationDataResource("DataStorageInfo.xml");
            DataStorageInfo dataStorageInfoFunction = null;

            // When the provider returns no stream, null is returned and the stored table ends up
            // unset.
            if (stream != null)
            {
                dataStorageInfoFunction = new DataStorageInfo();
                // Disposing the reader also closes the resource stream it wraps.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                {
                    dataStorageInfoFunction.ReadXml(reader);
                }
            }

            return dataStorageInfoFunction;
        }

        /// <summary>
        /// This function is used to read the Data Storage Area Management values from the xml file.
        /// </summary>
        /// <param name="OIType"></param>
        public void ReadDataStorageAreaManagementValues(string OIType)
        {
            // This throws NullReferenceException if the XML was never loaded or its resource was
            // missing.
            DataTable dataTable = dataStorageInfoTable.Tables[0];
            foreach (DataRow row in dataTable.Rows)
            {
                // Column 0 must equal OIType exactly, with case counting; only the first matching
                // row is applied, and when no row matches the singleton keeps its previous values.
                if (row[0].ToString() == OIType)
                {
                    // The column layout is fixed: 1 holds total memory, 2 to 6 the maxima, 7 to 11
                    // the minima and 12 to 16 the defaults, each group in the order alarm log,
                    // operation log, data log, LKR, LK. A non-numeric cell throws FormatException
                    // partway through, leaving the fields before it already updated.
                    DataStorageAreaManagementValues.Instance.TotalMemorySize = Convert.ToInt32(row[1].ToString());
                    DataStorageAreaManagementValues.Instance.MaxLimitAlarmLog = Convert.ToInt32(row[2].ToString());
                    DataStorageAreaManagementValues.Instance.MaxLimitOperationLog = Convert.ToInt32(row[3].ToString());
                    DataStorageAreaManagementValues.Instance.MaxLimitDataLog = Convert.ToInt32(row[4].ToString());
                    DataStorageAreaManagementValues.Instance.MaxLimitLKR = Convert.ToInt32(row[5].ToString());
                    DataStorageAreaManagementValues.Instance.MaxLimitLK = Convert.ToInt32(row[6].ToString());

                    DataStorageAreaManagementValues.Instance.MinLimitAlarmLog = Convert.ToInt32(row[7].ToString());
                    DataStorageAreaManagementValues.Instance.MinLimitOperationLog = Convert.ToInt32(row[8].ToString());
                    DataStorageAreaManagementValues.Instance.MinLimitDataLog = Convert.ToInt32(row[9].ToString());
                    DataStorageAreaManagementValues.Instance.MinLimitLKR = Convert.ToInt32(row[10].ToString());
                    DataStorageAreaManagementValues.Instance.MinLimitLK = Convert.ToInt32(row[11].ToString());

                    DataStorageAreaManagementValues.Instance.DefaultValueAlarmLog = Convert.ToInt32(row[12].ToString());
                   DataStorageAreaManagementValues.Instance.DefaultValueOperationLog = Convert.ToInt32(row[13].ToString());
                    DataStorageAreaManagementValues.Instance.DefaultValueDataLog = Convert.ToInt32(row[14].ToString());
                    DataStorageAreaManagementValues.Instance.DefaultValueLKR = Convert.ToInt32(row[15].ToString());
                    DataStorageAreaManagementValues.Instance.DefaultValueLK = Convert.ToInt32(row[16].ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// This function is used to read the Data Storage Area Information from the xml file.
        /// </summary>

        public void ReadDataStorageAreaInfomrationFromXML()
        {
            // This replaces any table loaded earlier, with null if the resource is missing.
            dataStorageInfoTable = ReadDataStorageAreaInfomration();
        }

        #endregion

        #region private data

        private DataStorageInfo dataStorageInfoTable = null;
        private static WNVConfigurationDataReader instance;
        
        #endregion



    }
}
