using System.Collections.Generic;

using GartaVan.NV4Device;

namespace WindOINV3.CDC
{  //◇---------------------------------------------
    /// <summary>
    /// Class is used to store the common log setting data
    /// </summary>
    //◇---------------------------------------------
    public class CommonLogCDC : BaseCDC
    {
        //◇---------------------------------------------
        private eCheckState checkSpecifyFileNamebyValueOfDeviceBatch;
        /// <summary>
        /// Batch and real-time settings are kept as parallel field pairs. Both constructors list
        /// every field one by one, so a new setting needs a line in each.
        /// </summary>
        private eCheckState checkSpecifyFileNamebyValueOfDeviceRealTime;
        private string specifyFileNamebyValueOfDeviceBatch;
        private string specifyFileNamebyValueOfDeviceRealTime;
        /// <summary>
        /// Both timestamps start from the same resource string, which is read when the object is
        /// built.
        /// </summary>
        private string timestampBatch;
        private string timeStampRealTime;
        private eCheckState checkMaximumOfFileNumberBatch;
        private eCheckState checkMaximumOfFileNumberRealTime;
        /// <summary>
        /// The file maximums start at 0 while their check boxes start unchecked. Nothing in this
        /// class ties a count to its check state, so a nonzero count can sit behind an unchecked
        /// box.
        /// </summary>
        private int maximumOfFileNumberBatch;
        private int maximumOfFileNumberRealTime;
        private eCheckState checkRealTimeOutput;
        /// <summary>
        /// Holds a device address, not a file name. ValidateDeviceAddress checks it as a bit
        /// device, while the two file-name sources are checked as word devices.
        /// </summary>
        private string realTimeOutputDevice;
        private eCheckState checkGenerateLinechartData;
        //◇---------------------------------------------
        // The data is checked specify the file name by a value of a device or not (batch)
        public eCheckState CheckSpecifyFileNamebyValueOfDeviceBatch { get => checkSpecifyFileNamebyValueOfDeviceBatch; set => checkSpecifyFileNamebyValueOfDeviceBatch = value; }
        // The data is checked specify the file name by a value of a device or not (realtime)
        public eCheckState CheckSpecifyFileNamebyValueOfDeviceRealTime { get => checkSpecifyFileNamebyValueOfDeviceRealTime; set => checkSpecifyFileNamebyValueOfDeviceRealTime = value; }
        // The data name is value of a device (batch)
        [WNVDeviceAttribute("Support Device")]
        public string SpecifyFileNamebyValueOfDeviceBatch { get => specifyFileNamebyValueOfDeviceBatch; set => specifyFileNamebyValueOfDeviceBatch = value; }
        //The data name is value of a device (realtime)
        [WNVDeviceAttribute("Support Device")]
        public string SpecifyFileNamebyValueOfDeviceRealTime { get => specifyFileNamebyValueOfDeviceRealTime; set => specifyFileNamebyValueOfDeviceRealTime = value; }
        //Timestamp setting (batch)
        public string TimestampBatch { get => timestampBatch; set => timestampBatch = value; }
        //Timestamp setting (realtime)
        public string TimeStampRealTime { get => timeStampRealTime; set => timeStampRealTime = value; }
        //The data is checked specify the maximum of files or not (batch)
        public eCheckState CheckMaximumOfFileNumberBatch { get => checkMaximumOfFileNumberBatch; set => checkMaximumOfFileNumberBatch = value; }
        //The data is checked specify the maximum of files or not (realtime)
        public eCheckState CheckMaximumOfFileNumberRealTime { get => checkMaximumOfFileNumberRealTime; set => checkMaximumOfFileNumberRealTime = value; }
        //The number file of maximum (batch)
        public int MaximumOfFileNumberBatch { get => maximumOfFileNumberBatch; set => maximumOfFileNumberBatch = value; }
        //The data is checked output realtime or not
        public eCheckState CheckRealTimeOutput { get => checkRealTimeOutput; set => checkRealTimeOutput = value; }
        //The number file of maximum (realtime)
        public int MaximumOfFileNumberRealTime { get => maximumOfFileNumberRealTime; set => maximumOfFileNumberRealTime = value; }
        //The real time output device
        [WNVDeviceAttribute("Support Device")]
        public string RealTimeOutputDevice { get => realTimeOutputDevice; set => realTimeOutputDevice = value; }

        /// <summary>
        /// Unlike the three device fields, this flag is not returned by
        /// GetCrossReferenceInformation and is not touched by ValidateDeviceAddress.
        /// </summary>
        public eCheckState CheckGenerateLinechartData
        {
            get
            {
                return checkGenerateLinechartData;
            }

            set
            {
                checkGenerateLinechartData = value;
            }
        }

        /// <summary>
        /// Constructor of CCommonLogCDC
        /// </summary>
        public CommonLogCDC() : base()
        {
            //◇---------------------------------------------
            // Specified setting flag by the address: Batch
            checkSpecifyFileNamebyValueOfDeviceBatch = eCheckState.E_UNCHECKED;
            // Specified setting flag by the address: Real time
            checkSpecifyFileNamebyValueOfDeviceRealTime = eCheckState.E_UNCHECKED;
            //- File name specified by a value of a device
            specifyFileNamebyValueOfDeviceBatch = string.Empty;
            //- File name specified by a value of a device
            specifyFileNamebyValueOfDeviceRealTime = string.Empty;
            // Time stamp: Batch
            timestampBatch = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DEFAULT_50");
            // Time stamp: Realtime
            timeStampRealTime = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_TIME_STAMP_DEFAULT_50");
            // Check box: Batch
            checkMaximumOfFileNumberBatch = eCheckState.E_UNCHECKED;
            //= Check box : Real time
            checkMaximumOfFileNumberRealTime = eCheckState.E_UNCHECKED;
            // Maximum of file numbers
            maximumOfFileNumberBatch = 0;
            // Maximum of file numbers
            maximumOfFileNumberRealTime = 0;
            // Output realtime
            checkRealTimeOutput = eCheckState.E_UNCHECKED;
            // Device name of real time output
            realTimeOutputDevice = string.Empty;
            // Add line chart data during BATCH mode
            checkGenerateLinechartData = eCheckState.E_UNCHECKED;
            //◇---------------------------------------------
        }
        /// <summary>
        /// Copy constructor of CCommonLogCDC
        /// </summary>
        /// <param name="a_CommonLogCDC"></param>
        public CommonLogCDC(CommonLogCDC a_CommonLogCDC) : base(a_CommonLogCDC)
        {
            //◇---------------------------------------------
            // Specified setting flag by the address: Batch
            checkSpecifyFileNamebyValueOfDeviceBatch = a_CommonLogCDC.checkSpecifyFileNamebyValueOfDeviceBatch;
            // Specified setting flag by the address: Realtime
            checkSpecifyFileNamebyValueOfDeviceRealTime = a_CommonLogCDC.checkSpecifyFileNamebyValueOfDeviceRealTime;
            // File name specified by a value of a device
            specifyFileNamebyValueOfDeviceBatch = a_CommonLogCDC.specifyFileNamebyValueOfDeviceBatch;
            // File name specified by a value of a device
            specifyFileNamebyValueOfDeviceRealTime = a_CommonLogCDC.specifyFileNamebyValueOfDeviceRealTime;
            // Time stamp: Batch
            timestampBatch = a_CommonLogCDC.timestampBatch;
            // Time stamp: Realtime
            timeStampRealTime = a_CommonLogCDC.timeStampRealTime;
            // Check box: Batch
            checkMaximumOfFileNumberBatch = a_CommonLogCDC.checkMaximumOfFileNumberBatch;
            //= Check box : Real time
            checkMaximumOfFileNumberRealTime = a_CommonLogCDC.checkMaximumOfFileNumberRealTime;
            // Maximum of file numbers
            maximumOfFileNumberBatch = a_CommonLogCDC.maximumOfFileNumberBatch;
            // Maximum of file numbers
            maximumOfFileNumberRealTime = a_CommonLogCDC.maximumOfFileNumberRealTime;
            // Output realtime
            checkRealTimeOutput = a_CommonLogCDC.checkRealTimeOutput;
            // Device name of real time output
            realTimeOutputDevice = a_CommonLogCDC.realTimeOutputDevice;
            // Add line chart data during BATCH mode
            checkGenerateLinechartData = a_CommonLogCDC.checkGenerateLinechartData;
            //◇---------------------------------------------
        }
        /// <summary>
        /// Clone common log CDC
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Every field is an enum, int or string, so the field-by-field copy gives an
            // independent object. Sharing string references has no effect because strings are
            // immutable.
            return new CommonLogCDC(this);
        }

        /// <summary>
        /// Get cross reference information
        /// </summary>
        /// <returns></returns>
        public List<string> GetCrossReferenceInformation()
        {
            // The order is fixed: batch file-name device, real-time file-name device, then
            // real-time output device. Empty strings are included as they are, so a fresh object
            // yields three empty entries.
            return new List<string> { specifyFileNamebyValueOfDeviceBatch, specifyFileNamebyValueOfDeviceRealTime, realTimeOutputDevice };
        }

        /// <summary>
        /// Validate device adress
        /// </summary>
        /// <param name="validateInfo"></param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // The fields are passed by ref so the helper can replace their values in place. These
            // are the same three fields listed by GetCrossReferenceInformation, so a new device
            // field needs adding to both.
            Helper.CheckAndRemoveDeviceAddress(ref specifyFileNamebyValueOfDeviceBatch, "WORD_R_RW", validateInfo, true);
            Helper.CheckAndRemoveDeviceAddress(ref specifyFileNamebyValueOfDeviceRealTime, "WORD_R_RW", validateInfo, true);
            // The output device is checked as a bit device, unlike the word devices used for the
            // file names above.
            Helper.CheckAndRemoveDeviceAddress(ref realTimeOutputDevice, "BIT_R_RW", validateInfo, true);
        }
    }
}
