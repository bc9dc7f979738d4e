using System;
using System.Collections.Generic;
using WindLDR.Globals;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Transfer settings of the FTP client in the network settings file as the version up reads
    /// them: the byte count, the number of settings, two padding bytes, the offset of each
    /// setting and the settings.
    /// </summary>
    public struct FTPTRANSFERHEADERRANGE_STRUCT
    {
        public UInt32 ByteNumberOfTransferSettings;
        public UInt16 NumberOfFileTransferSetting;
        public byte[] Dummy;
        public UInt32[] OffsetOfTransferSettings;
        public List<FTPTRANSFERDATARANGE_STRUCT> FtpTransferDetailList;

        public FTPTRANSFERHEADERRANGE_STRUCT(bool test)
        {
            ByteNumberOfTransferSettings = 0;
            NumberOfFileTransferSetting = 0;
            Dummy = new byte[2];
            OffsetOfTransferSettings = new UInt32[16];
            FtpTransferDetailList = new List<FTPTRANSFERDATARANGE_STRUCT>();
        }
    }

    /// <summary>
    /// One FTP transfer setting: flags, source and destination choices, padding, the error and
    /// finish devices, the two locations (text or device) and the trigger, whose condition is
    /// kept in objPartObjectSO.
    /// </summary>
    public struct FTPTRANSFERDATARANGE_STRUCT
    {
        public UInt16 TransferSettingsFlag;
        public byte SourceforFTPServer;
        public byte DestinationforFTPServer;
        public byte SourceforExternalMemoryDevices;
        public byte FolderNameOptionforSource;
        public byte DestinationforExternalMemoryDevices;
        public byte FolderNameOptionforDestination;
        public byte Option;
        public byte[] Dummy;
        public DEVICE_STRUCT StoreErrorInfoDevice;
        public DEVICE_STRUCT AlarmFinishDevice;
        public short SourceLocationSize;
        public short DestinationLocationSize;
        public string SourceLocationText;
        public string DestinationLocationText;
        public DEVICE_STRUCT SourceLocationDevice;
        public DEVICE_STRUCT DestinationLocationDevice;
        public TRIGGER_INFO TriggerInfo;
        public PartObjectSOBase objPartObjectSO;

        public FTPTRANSFERDATARANGE_STRUCT(bool test)
        {
            TransferSettingsFlag = 0;
            SourceforFTPServer = 0;
            DestinationforFTPServer = 0;
            SourceforExternalMemoryDevices = 1;
            FolderNameOptionforSource = 0;
            DestinationforExternalMemoryDevices = 1;
            FolderNameOptionforDestination = 0;
            Option = 0;
            Dummy = new byte[3];
            StoreErrorInfoDevice = new DEVICE_STRUCT(true);
            AlarmFinishDevice = new DEVICE_STRUCT(true);
            SourceLocationSize = 0;
            DestinationLocationSize = 0;
            SourceLocationText = string.Empty;
            DestinationLocationText = string.Empty;
            SourceLocationDevice = new DEVICE_STRUCT(true);
            DestinationLocationDevice = new DEVICE_STRUCT(true);
            TriggerInfo = new TRIGGER_INFO(true);
            objPartObjectSO = new PartObjectSOBase();
        }
    }
}
