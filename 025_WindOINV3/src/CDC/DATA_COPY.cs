using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using WindLDR.Globals;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Holds the data copy settings, created as 32 entries numbered 1 to 32.
    /// </summary>
    [Serializable]
    public class DataCopyCDC : BaseCDC, ICloneable
    {
        /// <summary>
        ///  This Member will hold the DataCopySettingCDC object list for 32 program data copy.
        /// </summary>
        private List<DataCopySettingCDC> lstDataCopySettingCDC = new List<DataCopySettingCDC>();
        public List<DataCopySettingCDC> DataCopySettingCDCList
        {
            set { lstDataCopySettingCDC = value; }
            get { return lstDataCopySettingCDC; }
        }

        public DataCopyCDC()
        {
            lstDataCopySettingCDC = new List<DataCopySettingCDC>();
            for (int iSettingCount = 0; iSettingCount < 32; iSettingCount++)
            {
                lstDataCopySettingCDC.Add(new DataCopySettingCDC(iSettingCount + 1));
            }
        }

        public DataCopyCDC(DataCopyCDC dataCopyCDC)
            : base(dataCopyCDC)
        {
            lstDataCopySettingCDC = new List<DataCopySettingCDC>();
            // Copies however many settings the source holds, without padding or trimming to 32. A
            // null source list throws.
            dataCopyCDC.DataCopySettingCDCList.ForEach(delegate(DataCopySettingCDC dataCopyInfo)
            {
                lstDataCopySettingCDC.Add(new DataCopySettingCDC(dataCopyInfo));
            }
            );
        }

        /// <summary>
        /// Using this method Object this class can be cloned
        /// </summary>
        /// <returns>ILDR_Base</returns>
        public override object Clone()
        {
            return new DataCopyCDC(this);
        }

    }

    /// <summary>
    /// This class define properties definition of Data Copy setting
    /// </summary>
    [Serializable]
    public class DataCopyItemCDC : BaseCDC
    {
        /// <summary>
        /// Sequence number for data copy
        /// </summary>
        private string number;

        /// <summary>
        /// Stores the source device
        /// </summary>
        private string sourceDevice;

        /// <summary>
        /// Stores the destination device
        /// </summary>
        private string destinationDevice;

        /// <summary>
        /// Stores the copy count
        /// </summary>
        private uint dataCount;

        /// <summary>
        /// Set/Get sequence number for data copy
        /// </summary>
        public string Number
        {
            get { return number; }
            set { number = value; }
        }


        /// <summary>
        /// Set/Get source device
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device", "ALL")]
        public string SourceDevice
        {
            get { return sourceDevice; }
            set { sourceDevice = value; }
        }


        /// <summary>
        /// Set/Get destination device
        /// </summary>
        [GartaVan.NV4Device.WNVDeviceAttribute("Support Device", "ALL")]
        public string DestinationDevice
        {
            get { return destinationDevice; }
            set { destinationDevice = value; }
        }

        /// <summary>
        /// Set/Get copy count
        /// </summary>
        public uint DataCount
        {
            get { return dataCount; }
            set { dataCount = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DataCopyItemCDC()
        {
            number = string.Empty;
            sourceDevice = string.Empty;
            destinationDevice = string.Empty;
            // A new row copies one item by default.
            dataCount = 1;

        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="DataCpyItm"></param>
        public DataCopyItemCDC(DataCopyItemCDC DataCpyItm)
        {
            // This constructor does not chain to the BaseCDC copy constructor, so base members
            // take their defaults rather than the source's.
            number = DataCpyItm.Number;
            sourceDevice = DataCpyItm.sourceDevice;
            destinationDevice = DataCpyItm.destinationDevice;
            dataCount = DataCpyItm.dataCount;

        }


        /// <summary>
        /// To check for empty data in the row.
        /// </summary>
        /// <returns></returns>
        public bool IsEmptyData()
        {
            // A row is empty only when both devices equal string.Empty. A null device does not
            // count as empty, and Number and DataCount are ignored. For example, source "" with
            // destination null is not empty.
            bool bIsEmpty = false;
            if (sourceDevice == string.Empty && destinationDevice == string.Empty)
            {
                bIsEmpty = true;
            }
            return bIsEmpty;
        }

    }
}
