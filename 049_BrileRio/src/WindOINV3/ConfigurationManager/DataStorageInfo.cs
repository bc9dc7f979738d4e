using System;
using System.Data;

namespace WindOINV3.ConfigurationManager
{
    /// <summary>
    /// The data storage area table of the operator panel models (DataStorageInfo.xml): one row a
    /// model, its columns read by position.
    /// </summary>
    [Serializable]
    public class DataStorageInfo : DataSet
    {
        public DataStorageInfo()
        {
            DataSetName = "DataStorageInfo";
        }
    }
}
