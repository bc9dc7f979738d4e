using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.CDC
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// Class is used to store the communications.
    /// </summary>
    //--------------------------------------------------------------------------
    public class CommunicationCDC
    {
        //--------------------------------------------------------------------------
        public eOIType m_eOIType;						// Type OI2300 Panel
        /// <summary>
        /// Only 2 and 3 are described. The field is public and unchecked, so any byte can be
        /// stored. The constructor sets 2.
        /// </summary>
        public byte m_byPortType;						// Type of download/upload ( 2 : Serial , 3 : Ethernet )
        public e_MultiDrop m_eMultiDrop;				// One To One / Multi/Bust Type Download
        public string m_sPortName;
        public int m_dwEthernetPlusTime;
        //-Target information
        public ushort m_unOITypeID;						// ID of OI2300
        public string m_sFreeMemorySpace;				// Free memory space
        public string m_sRuntimeVersion;				// Version of runtime
        public string m_sDriverVersion;					// Version of driver
        //- Driver download data
        public byte m_byDefByteSize;					// Size of driver
        public byte m_byDriverConnectionType;			// Driver connection type
        public byte m_byProtocol1;						// Driver protocol 1
        public byte m_byPLCManufacturer;				// Number of PLC manufacturer
        public byte m_byProtocol2;						// Driver protocol 2
        //- PC information
        public string m_sTimeStamp;						// Time stamp
        public string m_sProjectVersion;				// Project version (string)
        public string m_sProjectName;
        public string m_sProjectComment;
        //- OS information
        public uint m_dwFontInformation;				// Font download settings
        public byte m_byOption;							// OS download option settings
        public bool m_bDownloadOptionalFont;			// Is downloading optional font
        public bool m_bInitializeLK_LKRAddressData;		// Is initializing LK and LKR address data
        public eCheckState m_eDownloadCFRecipeData;		// Is downloading CFCard recipe data
        public bool m_bIsInternalOrCFCardPicData;		// Is downloading PLC system data
        public bool m_bForceRuntime;					// Is forcing runtime
        public eActor m_eActor;							// Actor type
        // User Password
        public UserPasswordCDC m_UserPasswordCDC;
        public TargetSlaveSettingCDC m_TargetSlaveSettingCDC;
        public eShowMessageMode m_eShowMessageMode;
        /// <summary>
        /// Both file lists are created empty in the constructor, so they are not null on a fresh
        /// object. The setters accept any list, including null.
        /// </summary>
        private List<DownloadUploadFileInformationCDC> downloadFileList;
        private List<DownloadUploadFileInformationCDC> conprosysFileList;
        //-Path file transfer
        public string m_sProjectPath;					// Path project
        public string m_sOriginalProjectPath;			// Path orignial project file
        public List<string> m_sDriverFilePath;			// List of driver path
        public eCheckState m_eReadOnlyFromEthernet;                      // Ethernet Flag download flag
        public eOILinkState m_eOILinkState;             // Stage of OI-LINK transmission
        public string m_sCaption;						// Caption (name of process)
        public string m_sLoaderFilePath;				// Path to the file that is download loader
        public string m_sRuntimeFilePath;				// Path to the file that is download runtime
        private string osFilePath;						// Path to the file that is download OS
        private string plcSYSBinPath;					// bin path to the file that is SYS IC
        public string m_sTemporaryFontDownloadFilePath; // Font download temporary folder
        //- Transmission data management parameters
        public uint m_uiDownLoadDataSize;				// Size of transfer data
        public uint m_dwFontLoadAddress;				// Destination address of OS data
        public uint m_dwFontLoadSize;					// Size of OS
        //- Other settings information
        public uint m_iPortNo;							// Connection port
        public eActor m_eLoginActor;					// Login actor (Host 、subHost or user 1 to 3)
        public string m_sCompressedFilePath;			// Path to the file that is download
        public eCheckState m_eDownloadCFSoundData;		// Is downloading sound file in CFCard
        public eCheckState m_eDownloadCFPictureData;	// Is downloading picture file in CFCard
        private eCheckState downloadWebPageDataToExternalMemory;	// Es downloading Web page to external memory
        public string m_sCurrentIPAddress;				// Current host IP address
        /// <summary>
        /// The IP setting method and maintenance port get defaults in the constructor, unlike
        /// m_sCurrentIPAddress, which starts null.
        /// </summary>
        private IPSettingMethod currentIPSetting;		// Current IP setting
        private int currentMaintenancePortNumber;		// IP setting maintenance port number
        //- IP address
        public IPAddressCDC m_IPAddressCDC;
        //- CF address for OS and runtime
        public CF_STRUCT m_CFInitializeData;			// CF card data (first time with baud rate and login actor in constructor)
        public CF_STRUCT m_CFUploadData;                // CF card data
        //- Communication format
        public uint m_dwBaudRate;						// Baud rate
        public byte m_byByteSize;						// Data byte
        public byte m_byParity;							// Parity bit
        public byte m_byStopBits;						// Stop bit
        //- Target CF information
        public TargetCFInfoCDC m_TargetCFInfoCDC = new TargetCFInfoCDC();
        //- Path list of file info
        public List<string> m_arrCFFileNames = new List<string>();		// File list in CCFCard folder
        public List<string> m_arrFileNames = new List<string>();		    // List of upload file
        //- CF setting
        private string cfDrive;							// Drive for download recipe in CF
        private string cfAccessFolder;					// Drive for download recipe in PC
        //- Transmission data management parameters
        private eCheckState m_eUploadCFRecipeData;  // Is uploading the recipe data from CF card
        private eCheckState m_eUploadCFPictureData;	// Is uploading the picture data from CF card
        private eCheckState m_eUploadCFSoundData;	// Is uploading the sound data from CF card
        private eCheckState uploadWebPageDataFromExternalMemory;  // Is uploading Web page from external memory
        private string uploadTemporaryFolderPath;		// Upload temporary folder path
        //- OS data management parameters
        private List<string> logoPictureFiles = new List<string>();	// Logo picture file list
        private uint fontSettingInfo;					// Font description
        // Optin download
        private eDHCPSetting dhcpSetting;				// Download DHCP setting
        /// <summary>
        /// Reset to 0 in the constructor. It holds the work item for the CF card file currently
        /// being transferred.
        /// </summary>
        private int wrokItem;							// Work item that used to download/upload current CFCard file to/from CPU
        private bool isClearAlarmLogData;				// Flag to clear alarm log data
        private bool isClearDataLogData;				// Flag to clear data log data
        private bool isClearOperationLogData;			// Flag to clear operation log data
        /// <summary>
        /// Both capacities are shorts that start at 0. The setters enforce no range.
        /// </summary>
        private short lkCapacity;						// Internal LK capacity
        private short lkrCapacity;						// Internal LKR capacity
        /// <summary>
        /// Defaults to true, the only flag in this class that starts set. The constructor does not
        /// touch it.
        /// </summary>
        public bool m_bAutomaticStart = true;			// Flag to check auto start after download or not
        // Use for upload Zero No Finepitch file and Zero No Conventional file
        public string UploadZNVTempPath { get; set; }
        private ExpansionModuleCDC expansionModuleDownloadData;		// Expansion module download data
        /// <summary>
        /// Created empty at declaration. The constructor does not replace it.
        /// </summary>
        public List<WindOINV3.Common.CDC.ExternalDeviceCommunicationCDC> externalDeviceCommunicationCDC = new List<WindOINV3.Common.CDC.ExternalDeviceCommunicationCDC>();
        private string setIPAddress;					// Set IP address by CIP download/upload
        // Multiple OS download/upload
        private byte[] hashCode = new byte[32];			// Product/resorce hashcode
        private bool isDownloadOS;						// Flag to identify downloading OS or not
        private string osVersion;						// Version of the operation system
        // Auto Run PLC
        private bool isAutoRunPLC;                      // This value is specified the option when downloading project by BIN file

        /// <summary>
        /// Gets or sets the work item that used to download/upload current CFCard file to/from CPU.
        /// </summary>
        public int WorkItem
        {
            get
            {
                return wrokItem;
            }

            set
            {
                wrokItem = value;
            }
        }

        /// <summary>
        /// Conprosys File list
        /// </summary>
        public List<DownloadUploadFileInformationCDC> ConprosysFileList
        {
            get { 
                return conprosysFileList;
            }

            set
            {
                conprosysFileList = value;
            }
        }
        /// <summary>
        /// Download file list
        /// </summary>
        public List<DownloadUploadFileInformationCDC> DownloadFileList
        {
            get { 
                return downloadFileList;
            }

            set { 
                downloadFileList = value;
            }
        }

        /// <summary>
        /// Gets or sets the logo picture file list.
        /// </summary>
        public List<string> LogoPictureFiles
        {
            // Returns the list itself, not a copy, so a caller that adds names changes this
            // object's list.
            get { return logoPictureFiles; }
            set { logoPictureFiles = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify if the Web page data is downloaded to external memory.
        /// </summary>
        public eCheckState DownloadWebPageDataToExternalMemory
        {
            get { return downloadWebPageDataToExternalMemory; }
            set { downloadWebPageDataToExternalMemory = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify if the Web page data is uploaded from external memory.
        /// </summary>
        public eCheckState UploadWebPageDataFromExternalMemory
        {
            get { return uploadWebPageDataFromExternalMemory; }
            set { uploadWebPageDataFromExternalMemory = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify if the recipe data is uploaded from CF card.
        /// </summary>
        public eCheckState UploadCFRecipeData
        {
            get { return m_eUploadCFRecipeData; }
            set { m_eUploadCFRecipeData = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify if the picture data is uploaded from CF card.
        /// </summary>
        public eCheckState UploadCFPictureData
        {
            get { return m_eUploadCFPictureData; }
            set { m_eUploadCFPictureData = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify if the sound data is uploaded from CF card.
        /// </summary>
        public eCheckState UploadCFSoundData
        {
            get { return m_eUploadCFSoundData; }
            set { m_eUploadCFSoundData = value; }
        }

        /// <summary>
        /// Gets or sets the drive for download recipe in PC when downloading (in TMETPCK.LMT file).
        /// </summary>
        public string CFAccessFolder
        {
            get { return cfAccessFolder; }
            set { cfAccessFolder = value; }
        }

        /// <summary>
        /// Gets or sets the drive for download recipe in CF when downloading (in TMETPCK.LMT file).
        /// </summary>
        public string CFDrive
        {
            get { return cfDrive; }
            set { cfDrive = value; }
        }

        /// <summary>
        /// Gets or sets the upload temporary folder path.
        /// </summary>
        public string UploadTemporaryFolderPath
        {
            get { return uploadTemporaryFolderPath; }
            set { uploadTemporaryFolderPath = value; }
        }

        /// <summary>
        /// Gets or sets the font description.
        /// </summary>
        public uint FontSettingInfo
        {
            get { return fontSettingInfo; }
            set { fontSettingInfo = value; }
        }

        /// <summary>
        /// Gets or sets the download DHCP setting.
        /// </summary>
        public eDHCPSetting DHCPSetting
        {
            get { return dhcpSetting; }
            set { dhcpSetting = value; }
        }

        /// <summary>
        /// Gets or sets the current IP setting method.
        /// </summary>
        public IPSettingMethod CurrentIPSetting
        {
            get { return currentIPSetting; }

            set { currentIPSetting = value; }
        }

        /// <summary>
        /// Gets or sets the current IP setting maintenance port number.
        /// </summary>
        public int CurrentMaintenancePortNumber
        {
            get { return currentMaintenancePortNumber; }
            set { currentMaintenancePortNumber = value; }
        }

        /// <summary>
        /// Gets or sets the status of clear alarm log data command.
        /// </summary>
        public bool IsClearAlarmLogData
        {
            get { return isClearAlarmLogData; }
            set { isClearAlarmLogData = value; }
        }

        /// <summary>
        /// Gets or sets the status of clear data log data command.
        /// </summary>
        public bool IsClearDataLogData
        {
            get { return isClearDataLogData; }
            set { isClearDataLogData = value; }
        }

        /// <summary>
        /// Gets or sets the status of clear operation log data command.
        /// </summary>
        public bool IsClearOperationLogData
        {
            get { return isClearOperationLogData; }
            set { isClearOperationLogData = value; }
        }

        /// <summary>
        /// Gets or sets the Internal LK capacity.
        /// </summary>
        public short LKCapacity
        {
            get { return lkCapacity; }
            set { lkCapacity = value; }
        }

        /// <summary>
        /// Gets or sets the Internal LKR capacity.
        /// </summary>
        public short LKRCapacity
        {
            get { return lkrCapacity; }
            set { lkrCapacity = value; }
        }

        /// <summary>
        /// Gets or sets the Product/resorce hashcode.
        /// </summary>
        public byte[] HashCode
        {
            // Returns the stored array itself, so a caller writing into it changes this object's
            // hash code.
            get { return hashCode; }
            set { hashCode = value; }
        }

        /// <summary>
        /// Gets or sets the Expansion module download.
        /// </summary>
        public ExpansionModuleCDC ExpansionModuleDownloadData
        {
            get { return expansionModuleDownloadData; }

            set { expansionModuleDownloadData = value; }
        }

        /// <summary>
        /// Gets or sets the Set IP address by CIP download/upload.
        /// </summary>
        public string SetIPAddress
        {
            get { return setIPAddress; }

            set { setIPAddress = value; }
        }

        /// <summary>
        /// Gets or sets the flag to identify downloading OS or not.
        /// </summary>
        public bool IsDownloadOS
        {
            get { return isDownloadOS; }

            set { isDownloadOS = value; }
        }

        /// <summary>
        /// Gets or sets the version of the operation system.
        /// </summary>
        public string OSVersion
        {
            get { return osVersion; }

            set { osVersion = value; }
        }

        /// <summary>
        /// The OS and PLC SYS paths default to empty strings in the constructor. The loader and
        /// runtime paths start null.
        /// </summary>
        public string OSFilePath
        {
            get { return osFilePath; }
            set { osFilePath = value; }
        }

        public string PLCSYSBinPath
        {
            get { return plcSYSBinPath; }
            set { plcSYSBinPath = value; }
        }

        /// <summary>
        /// Gets or sets the parameter AutoRun PLC
        /// </summary>
        public bool IsAutoRunPLC
        {
            get { return isAutoRunPLC; }
            set { isAutoRunPLC = value; }
        }
        /// <summary>
        /// Constructor of CommunicationCDC
        /// </summary>
        public CommunicationCDC()
        {
            m_eOIType = eOIType.E_ANONYMOUS;
            // These public fields are plain data with no validation. The constructor fills only
            // the subset below; everything else keeps its default of null, zero, false or the zero
            // value of its enum.
            m_byPortType = (byte)2;
            m_eMultiDrop = e_MultiDrop.E_POINT_TO_POINT;
            //-Output data of CF
            cfDrive = string.Empty;
            //-Folder CF
            cfAccessFolder = string.Empty;
            // Time or project comment
            m_sTimeStamp = string.Empty;
            m_sProjectComment = string.Empty;
            // Path of original project
            m_sOriginalProjectPath = string.Empty;
            // Project name
            m_sProjectName = string.Empty;
            // Project path
            m_sProjectPath = string.Empty;
            //- Project version
            m_sProjectVersion = string.Empty;
            //- Upload CF Sound data
            m_eUploadCFSoundData = eCheckState.E_UNCHECKED;
            //- Download Web-page data
            downloadWebPageDataToExternalMemory = eCheckState.E_UNCHECKED;
            //- Upload Web-page data
            uploadWebPageDataFromExternalMemory = eCheckState.E_UNCHECKED;
            //- Upload flag CF data
            m_eUploadCFPictureData = eCheckState.E_UNCHECKED;
            // Upload recipe flag
            m_eUploadCFRecipeData = eCheckState.E_UNCHECKED;
            // Upload path temp folder
            uploadTemporaryFolderPath = string.Empty;
            // Font setting information
            fontSettingInfo = 224;
            // Download option
            m_byOption = 3;
            // Mode show
            m_eShowMessageMode = eShowMessageMode.E_MODE_NORMAL;
            //◇---------------------------------------------
            // List of downloaded files
            downloadFileList = new List<DownloadUploadFileInformationCDC>();
            //◇---------------------------------------------
            conprosysFileList = new List<DownloadUploadFileInformationCDC>();

            // Starts with the project-setting method and maintenance port 2537 until a caller
            // changes them.
            currentIPSetting = IPSettingMethod.IPFromProjectSetting;
            currentMaintenancePortNumber = 2537;

            //- Work item that used to download/upload current CFCard file to/from CPU
            wrokItem = 0;
            //- Flag to clear alarm log data
            isClearAlarmLogData = false;
            //- Flag to clear data log data
            isClearDataLogData = false;
            //- Flag to clear operation log data
            isClearOperationLogData = false;
            //- Internal LK capacity
            lkCapacity = 0;
            //- Internal LKR capacity
            lkrCapacity = 0;
            // Product/resorce hashcode
            hashCode = new byte[32];
            // Expansion module
            expansionModuleDownloadData = new ExpansionModuleCDC();
            //- Set IP address by CIP download/upload
            setIPAddress = string.Empty;
            // Flag to identify downloading OS or not
            isDownloadOS = false;
            // Version of the operation system
            osVersion = string.Empty;
            // File path of OS
            osFilePath = string.Empty;
            // File path of PLC SYS
            plcSYSBinPath = string.Empty;
            // AutoRun PLC
            isAutoRunPLC = false;
        }
    }
}
