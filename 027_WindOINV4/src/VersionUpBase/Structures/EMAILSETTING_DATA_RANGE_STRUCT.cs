using System;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// One e-mail content of the network settings file as the version up reads it: number,
    /// function, option, character set and encode bytes and two padding bytes, the attached file
    /// block, the report device, the trigger (kept in objPartObjectSO), the three address lists and
    /// the subject and body.
    /// </summary>
    public struct EMAILSETTING_DATA_RANGE_STRUCT
    {
        public UInt16 EmailNumber;
        public Byte EmailFunction;
        public Byte EmailOptionFlag;
        public Byte CharacterSet;
        public Byte Encode;
        public Byte[] Dummy1;
        public WindLDR.Globals.DEVICE_STRUCT UseReportDevice;
        public TRIGGER_INFO TriggerInfo;
        public EMAIL_ADDRESS_INFO_STRUCT ToAddress;
        public EMAIL_ADDRESS_INFO_STRUCT CCAddress;
        public EMAIL_ADDRESS_INFO_STRUCT BCCAddress;
        public EMAIL_SUBJECT_BODY_STRUCT Subject;
        public EMAIL_SUBJECT_BODY_STRUCT EmailBody;
        public EMAIL_ATTACH_FILE_STRUCT AttachedFile;
        public PartObjectSOBase objPartObjectSO;

        public EMAILSETTING_DATA_RANGE_STRUCT(Boolean test)
        {
            EmailNumber = 0;
            EmailFunction = 0;
            EmailOptionFlag = 0;
            CharacterSet = 0;
            Encode = 0;
            Dummy1 = new Byte[2];
            UseReportDevice = new WindLDR.Globals.DEVICE_STRUCT(true);
            TriggerInfo = new TRIGGER_INFO(true);
            ToAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            CCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            BCCAddress = new EMAIL_ADDRESS_INFO_STRUCT(true);
            Subject = new EMAIL_SUBJECT_BODY_STRUCT(true);
            EmailBody = new EMAIL_SUBJECT_BODY_STRUCT(true);
            AttachedFile = new EMAIL_ATTACH_FILE_STRUCT(true);
            objPartObjectSO = new PartObjectSOBase();
        }
    }
}
