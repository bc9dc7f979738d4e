/*
 * Holds one FTP transfer row: an id number, source and destination strings, a trigger type with
 * its text form, and a trigger condition string with a ulong id. It also has an external memory
 * type and an FTP id for each end, and a bool. Each property only stores what it is given. The
 * constructor starts strings empty, numbers 0, the trigger type at E_INVALID_TRIGGER_TYPE, both
 * memory types at SDMemoryCard and IsDataSetting false.
 */
using WindOINV3.CDC;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class PrintFTPFileTransferSettingCDC
    {
        private int numberID;

        public int NumberID
        {
            get { return numberID; }
            set { numberID = value; }
        }

        private string ftpTransferSource;

        public string FtpTransferSource
        {
            get { return ftpTransferSource; }
            set { ftpTransferSource = value; }
        }

        private string ftpTransferDestination;

        public string FtpTransferDestination
        {
            get { return ftpTransferDestination; }
            set { ftpTransferDestination = value; }
        }

        /// <summary>
        /// Raw trigger type. FtpTriggerTypeDisplay is a separate string and is not computed from
        /// it.
        /// </summary>
        private eTriggerType ftpTriggerType;

        public eTriggerType FtpTriggerType
        {
            get { return ftpTriggerType; }
            set { ftpTriggerType = value; }
        }

        private string ftpTriggerTypeDisplay;

        public string FtpTriggerTypeDisplay
        {
            get { return ftpTriggerTypeDisplay; }
            set { ftpTriggerTypeDisplay = value; }
        }

        private string ftpTriggerCondition;

        public string FtpTriggerCondition
        {
            get { return ftpTriggerCondition; }
            set { ftpTriggerCondition = value; }
        }

        /// <summary>
        /// 64-bit id, 0 by default, stored independently of FtpTriggerCondition.
        /// </summary>
        private ulong deviceORTriggerCondtnID;

        public ulong DeviceORTriggerCondtnID
        {
            get { return deviceORTriggerCondtnID; }
            set { deviceORTriggerCondtnID = value; }
        }

        /// <summary>
        /// Both memory types default to SDMemoryCard, a real member rather than an invalid marker,
        /// so these fields alone cannot show that a row is unfilled.
        /// </summary>
        private FTPExternalMemoryType sourceExternalMemoryType;

        public FTPExternalMemoryType SourceExternalMemoryType
        {
            get { return sourceExternalMemoryType; }
            set { sourceExternalMemoryType = value; }
        }

        private FTPExternalMemoryType destinationExternalMemoryType;

        public FTPExternalMemoryType DestinationExternalMemoryType
        {
            get { return destinationExternalMemoryType; }
            set { destinationExternalMemoryType = value; }
        }

        /// <summary>
        /// Both FTP ids default to 0; nothing here checks them against the memory types.
        /// </summary>
        private int sourceFTPID;

        public int SourceFTPID
        {
            get { return sourceFTPID; }
            set { sourceFTPID = value; }
        }

        private int destinationFTPID;

        public int DestinationFTPID
        {
            get { return destinationFTPID; }
            set { destinationFTPID = value; }
        }

        /// <summary>
        /// Plain flag, false by default; this class does not act on it.
        /// </summary>
        private bool isDataSetting;

        public bool IsDataSetting
        {
            get { return isDataSetting; }
            set { isDataSetting = value; }
        }

        public PrintFTPFileTransferSettingCDC()
        {
            this.numberID = 0;
            this.ftpTransferSource = string.Empty;
            this.ftpTransferDestination = string.Empty;
            this.ftpTriggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;
            this.ftpTriggerTypeDisplay = string.Empty;
            this.ftpTriggerCondition = string.Empty;
            this.deviceORTriggerCondtnID = 0;
            this.sourceExternalMemoryType = FTPExternalMemoryType.SDMemoryCard;
            this.destinationExternalMemoryType = FTPExternalMemoryType.SDMemoryCard;
            this.sourceFTPID = 0;
            this.destinationFTPID = 0;
            this.isDataSetting = false;
        }
    }
}
