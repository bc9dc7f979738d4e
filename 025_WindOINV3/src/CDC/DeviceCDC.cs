/*
 * Acts as a mutable holder for one device session. The public fields hold connection settings,
 * project identity, transfer buffers and error results, and the property-backed fields hold file
 * listing, OS and network details. Callers fill and read these fields directly, and no method here
 * checks or derives any value. There is no copy constructor or Clone, so passing an instance
 * around shares every list and array it holds.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common.CDC;

namespace WindOINV3.CDC
{
    public class DeviceCDC
    {
        /// <summary>
        /// Public fields without initializers start at their type default: zero for numbers, false
        /// for flags, IntPtr.Zero for the handle, and null for strings and m_pByteBuffer, so
        /// readers must handle null strings.
        /// </summary>
        public byte m_byMode;
        public ushort m_unSeriesID;
        public ushort m_unTypeID;
        public string m_sMemorySpace;
        public string m_sSystemVersionNo;
        public string m_sCommSoftwareVersionNo;
        public byte m_byDriverConnectionType;
        public byte m_byProtocol1;
        public byte m_byPLCManufacturer;
        public byte m_byProtocol2;
        public string m_sPassword;
        public string m_sTimeStamp;
        public string m_sProjectName;
        public string m_sProjectComment;
        public string m_sProjectVersion;
        public string m_sUser;
        public Int32 m_dwBaudRate;
        public byte m_byByteSize;
        public byte m_byParity;
        public byte m_byStopBits;
        public bool m_bRuntimeDetected;
        public uint m_uiErrorCode;
        public byte m_byDataType;
        public uint m_uiDataNumber;

        /// <summary>
        /// Created once with the instance and never replaced by this class, so every reader of the
        /// field sees the same list unless a caller assigns a new one.
        /// </summary>
        public System.Collections.Generic.List<byte> communicationErrorInfoBytes = new System.Collections.Generic.List<byte>();

        /// <summary>
        /// The class does not tie m_dwSizeOfByteBuffer to this array's length, so callers that use
        /// both must set them together.
        /// </summary>
        public byte[] m_pByteBuffer;
        public Int32 m_dwSizeOfByteBuffer;
        public IntPtr m_hMessagesWnd;
        public List<UserPasswordCDC> m_arrUserPasswordCDC = new List<UserPasswordCDC>();
        /// <summary>
        /// Created with the instance, so it is non-null unless a caller assigns null.
        /// </summary>
        public TargetCFInfoCDC m_TargetCFInfoCDC = new TargetCFInfoCDC();
        public string m_sScreenID;
        public string m_sScreenNumber;
        public bool m_bLastFileToProcess;
        public bool m_bCompressedFile;
        public Int32 m_dwSizeofCompressedFile;
        public uint m_dwFontInformation;
        public byte m_byDeviceNoH;
        public byte m_byDeviceNoL;
        public short m_nSlaveNo;
        public short m_nSerializeSlaveNo;
        public short m_nEthernetConnectionID;
        public uint m_uiDownLoadDataSize;
        public UInt32 m_dwLoaderAddress;
        public Int32 m_dwSystemProgramSize;
        public string m_sErrorMessage;
        public Int32 m_dwEthernetPlusTime;
        public UInt64 SetIPAddress;
        public UInt64 SubnetMask;
        public UInt64 DefaultGateway;
        public UInt32 PortNumber;
        public bool m_bIsEnablePassThrough;
        public List<ExternalDeviceCommunicationCDC> externalDeviceCommunicationCDC = new List<ExternalDeviceCommunicationCDC>();
        public bool m_bMemoryType;
        public string m_sCFFileName;
        private int fileCount;
        public int FileCount
        {
            get { return fileCount; }
            set { fileCount = value; }
        }
        /// <summary>
        /// FileListID and the other string-backed properties below start as string.Empty, not null,
        /// unlike the public string fields above.
        /// </summary>
        private string fileListID = string.Empty;
        public string FileListID
        {
            get { return fileListID; }
            set { fileListID = value; }
        }
        /// <summary>
        /// The setter swaps the whole list reference and accepts null, and the getter returns the
        /// stored list itself, so adding to the returned list changes this instance.
        /// </summary>
        private List<DownloadUploadFileInformationCDC> allFilesAndFoldersList = new List<DownloadUploadFileInformationCDC>();
        public List<DownloadUploadFileInformationCDC> AllFilesAndFoldersList
        {
            get { return allFilesAndFoldersList; }
            set { allFilesAndFoldersList = value; }
        }
        public byte m_byAccessStationNo;
        public byte m_byACKOrNAK;
        public Boolean IsCommunicationErrorOccurred;
        /// <summary>
        /// A zero-filled 32-byte array by default. The setter accepts an array of any length or
        /// null, and the getter hands out the array itself, so writes through it change this
        /// object.
        /// </summary>
        private byte[] hashCode = new byte[32];
        public byte[] HashCode
        {
            get { return hashCode; }
            set { hashCode = value; }
        }
        private uint dataNo;
        public uint DataNo
        {
            get { return dataNo; }
            set { dataNo = value; }
        }
        private short lKCapacity;
        public short LKCapacity
        {
            get { return lKCapacity; }
            set { lKCapacity = value; }
        }
        private short lKRCapacity;
        public short LKRCapacity
        {
            get { return lKRCapacity; }
            set { lKRCapacity = value; }
        }
        private string osVersion;
        public string OSVersion
        {
            get { return osVersion; }
            set { osVersion = value; }
        }
        private bool isOSExist;
        public bool IsOSExist
        {
            get { return isOSExist; }
            set { isOSExist = value; }
        }
        private int currentOS;
        public int CurrentOS
        {
            get { return currentOS; }
            set { currentOS = value; }
        }
        private int resetClick;
        public int ResetClick
        {
            get { return resetClick; }
            set { resetClick = value; }
        }
        private string wifiIP;
        public string WifiIP
        {
            get { return wifiIP; }
            set { wifiIP = value; }
        }
        private string usingWifi;
        public string UsingWifi
        {
            get { return usingWifi; }
            set { usingWifi = value; }
        }
        private string externalFolderPath;
        public string ExternalFolderPath
        {
            get { return externalFolderPath; }
            set { externalFolderPath = value; }
        }
        public bool IsWriteCommandBusy;
        public bool IsRegisterDeviceBusy;
        private bool isOpenEnterPasswordDialog;
        public bool IsOpenEnterPasswordDialog
        {
            get { return isOpenEnterPasswordDialog; }
            set { isOpenEnterPasswordDialog = value; }
        }
       
        /// <summary>
        /// These assignments repeat the field initializers and allocate fresh lists and a fresh
        /// hash array. The constructor body runs after the initializers, so a changed default must
        /// go here to take effect.
        /// </summary>
        public DeviceCDC()
        {
            this.fileCount = 0;
            this.fileListID = string.Empty;
            this.allFilesAndFoldersList = new List<DownloadUploadFileInformationCDC>();
            this.isOpenEnterPasswordDialog = false;
            this.hashCode = new byte[32];
            this.dataNo = 0;
            this.lKCapacity = 0;
            this.lKRCapacity = 0;
            this.osVersion = string.Empty;
            this.isOSExist = false;
            this.currentOS = 0;
            this.resetClick = 0;
            this.wifiIP = string.Empty;
            this.usingWifi = string.Empty;
            this.externalFolderPath = string.Empty;
        }
    }
}
