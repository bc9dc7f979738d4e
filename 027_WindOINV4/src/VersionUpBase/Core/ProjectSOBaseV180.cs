/*
 * Reads and writes a project's password range. It chooses between the pre-1.8.0 layout and the
 * 1.8.0 layout by comparing oldVersionNo with "1.8.0". oldVersionNo is captured from
 * SerializationManagerBase.Default.VersionNo when the object is built. ReadPasswordsRange runs
 * ReadPasswordRange1 and then ReadPasswordRange2, and sorts user slot indexes into admin,
 * operator, reader and random lists by Group bits. An old file is converted as it is read: users
 * are placed by their UserNo and group authorities are set to fixed defaults. Writing always emits
 * the 1.8.0 layout after the header, so a project read in the old layout is saved in the new one.
 */
using System;
using System.Windows.Forms;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using USERINFO_STRUCT = WindOINV4.VersionUpBase.Structures.USERINFO_STRUCT;
using WindOINV3.PictureManager;
using WindOINV3.FontManager;
using TCE.ICore;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class ProjectSOBaseV180 : ProjectSOBase
    {        
        /// <summary>
        /// Holds the 1.8.0+ password header, counts and device records. It is filled by both read
        /// paths and is the source for nearly all written fields.
        /// </summary>
        protected PASSWORD_STRUCT_NEW passWordStructNew;
        protected GROUP_INFO_STRUCT groupInfoStruct;
        /// <summary>
        /// Every version branch in this class depends on this value. Changing VersionNo after
        /// construction does not affect an existing instance.
        /// </summary>
        protected string oldVersionNo;

        public ProjectSOBaseV180()
        {            
            passWordStructNew = new PASSWORD_STRUCT_NEW(true);
            groupInfoStruct = new GROUP_INFO_STRUCT(true);

            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        /// <summary>
        /// ReadPasswordRange1 must run before ReadPasswordRange2 because the two read consecutive
        /// parts of the stream.
        /// </summary>
        protected override void ReadPasswordsRange(BinaryReaderEx binaryReader)
        {            
            ReadPasswordRange1(binaryReader);
            ReadPasswordRange2(binaryReader);

            // Pre-1.8.0 files place users at slot UserNo - 1, so every slot is checked and the
            // unfilled ones (UserNo 0) are skipped; otherwise the first NumberOfUsers slots are used.
            bool isOldFormat = WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess;
            int slotCount = isOldFormat ? CONSTANTS.MAX_USERS : passWordStructNew.NumberOfUsers;
            // The sorting only appends to the index lists. Calling this method again adds the same
            // indexes a second time.
            for (int i = 0; i < slotCount; i++)
            {
                if (isOldFormat && userInfoStruct[i].UserNo == 0)
                {
                    continue;
                }
                // Bits 1, 2 and 3 are tested in that order and the first match wins. A Group with
                // both bits 1 and 3 set counts only as admin.
                if (BitOperations.GetBitAtPosition(userInfoStruct[i].Group, 1))
                {
                    adminUserIndexes.Add(i);
                    continue;
                }
                if (BitOperations.GetBitAtPosition(userInfoStruct[i].Group, 2))
                {
                    operatorUserIndexes.Add(i);
                    continue;
                }
                if (BitOperations.GetBitAtPosition(userInfoStruct[i].Group, 3))
                {
                    readerUserIndexes.Add(i);
                    continue;
                }
                //If patter matches none of  ADMIN, OPERATOR or READER Group, add to random
                randomUserIndexes.Add(i);
            }
        }

        protected override void ReadPasswordRange1(BinaryReaderEx binaryReader)
        {
            // Files older than 1.8.0 keep the ProjectSOBase header layout, so reading them is left
            // entirely to the base.
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                base.ReadPasswordRange1(binaryReader);
                return;
            }

            // 1.8.0 header layout: a uint range size, two option bytes, two reserved bytes, then
            // MAX_OPEN_PASSWORD_LENGTH bytes of project-open password. Those bytes are read one at
            // a time into the existing array, which must already be at least that long.
            passWordStructNew.PasswordRangeSize = binaryReader.ReadUInt32();
            passWordStructNew.Option = binaryReader.ReadByte();
            passWordStructNew.Option2 = binaryReader.ReadByte();
            passWordStructNew.Dummy = binaryReader.ReadBytes(2);
            for (int i = 0; i < CONSTANTS.MAX_OPEN_PASSWORD_LENGTH; i++)
            {
                passWordStructNew.ArrayProjectOpenPassword[i] = binaryReader.ReadByte();
            }            
        }

        protected override void ReadPasswordRange2(BinaryReaderEx binaryReader)
        {
            // The old layout has no Dummy1 byte and no StoreUserByDevice or
            // StoreSecuritySettingInDevice records. Those fields keep their constructor values,
            // and the three device records that are present are read with the true flag.
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                passWordStructNew.NumberOfUsers = binaryReader.ReadByte();
                passWordStructNew.DefaultUser = binaryReader.ReadByte();
                passWordStructNew.TimeOut = binaryReader.ReadByte();
                passWordStructNew.ChangeDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader,true);
                passWordStructNew.StatusDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader,true);
                passWordStructNew.ReportDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader,true);                
                
                // Every slot is reset first, so a slot that no stored record fills keeps its
                // constructor values.
                for (int i = 0; i < CONSTANTS.MAX_USERS; i++)
                {
                    userInfoStruct[i] = new USERINFO_STRUCT(true);
                }

                USERINFO_STRUCT userInfoStructCurrent = new USERINFO_STRUCT(true);
                // Only NumberOfUsers records are stored in the old layout, each with V176-length
                // name and password.
                for (int i = 0; i < passWordStructNew.NumberOfUsers; i++)
                {
                    userInfoStructCurrent.ArrUserName = new byte[CONSTANTS.MAX_USER_NAME_LENGTH_V176];
                    userInfoStructCurrent.ArrUserName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH_V176);
                    userInfoStructCurrent.Terminator = binaryReader.ReadByte();
                    userInfoStructCurrent.UserNo = binaryReader.ReadByte();
                    userInfoStructCurrent.Group = binaryReader.ReadShort();
                    userInfoStructCurrent.ArrPswd = new Byte[CONSTANTS.MAX_PASSWORD_LENGTH_V176];
                    userInfoStructCurrent.ArrPswd = binaryReader.ReadBytes(CONSTANTS.MAX_PASSWORD_LENGTH_V176);

                    // Slots are addressed by UserNo, so a record with UserNo 3 lands in slot 2.
                    // UserNo 0 or a value above MAX_USERS throws IndexOutOfRangeException. A
                    // repeated UserNo overwrites the earlier record.
                    userInfoStruct[userInfoStructCurrent.UserNo - 1] = new USERINFO_STRUCT(userInfoStructCurrent);
                }

                /****** Read Group Information **************************************/
                for (int i = 0; i < CONSTANTS.MAX_GROUP; i++)
                {
                    // Old files store only group names, so no authority is read here.
                    groupInfoStruct.Group[i].GroupName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH);                    
                }
                //Init with default values including Authority         
                groupInfoStruct.Group[0].GroupAuthority = 0;
                // Because old files carry no authorities, groups 1 to 3 get these fixed values and
                // group 0 gets 0.
                groupInfoStruct.Group[1].GroupAuthority = 131071;
                groupInfoStruct.Group[2].GroupAuthority = 120928;
                groupInfoStruct.Group[3].GroupAuthority = 36896;
                
                return;
            }
            // Files at 1.8.0 or later are read by a separate virtual method, so a subclass can
            // change the new layout without touching the old-format conversion.
            ReadPasswordRange2V180(binaryReader);
        }

        /// <summary>
        /// Reads all MAX_USERS slots in order with V176 name and password lengths. Each group then
        /// gives a name and a 32-bit authority, matching what WritePasswordsRange emits.
        /// </summary>
        protected virtual void ReadPasswordRange2V180(BinaryReaderEx binaryReader)
        {
            passWordStructNew.NumberOfUsers = binaryReader.ReadByte();
            passWordStructNew.DefaultUser = binaryReader.ReadByte();
            passWordStructNew.TimeOut = binaryReader.ReadByte();
            passWordStructNew.Dummy1 = binaryReader.ReadByte();
            passWordStructNew.StoreUserByDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader);
            passWordStructNew.StoreSecuritySettingInDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader);
            passWordStructNew.ChangeDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader);
            passWordStructNew.StatusDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader);
            passWordStructNew.ReportDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader);

            /****** Read USER_inFO **********************************************/
            for (int i = 0; i < CONSTANTS.MAX_USERS; i++)
            {
                userInfoStruct[i].ArrUserName = new byte[CONSTANTS.MAX_USER_NAME_LENGTH_V176];
                userInfoStruct[i].ArrUserName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH_V176);
                userInfoStruct[i].Terminator = binaryReader.ReadByte();
                userInfoStruct[i].UserNo = binaryReader.ReadByte();
                userInfoStruct[i].Group = binaryReader.ReadShort();
                userInfoStruct[i].ArrPswd = new Byte[CONSTANTS.MAX_PASSWORD_LENGTH_V176];
                userInfoStruct[i].ArrPswd = binaryReader.ReadBytes(CONSTANTS.MAX_PASSWORD_LENGTH_V176);
            }            

            /****** Read Group Information **************************************/
            for (int i = 0; i < CONSTANTS.MAX_GROUP; i++)
            {
                groupInfoStruct.Group[i].GroupName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH);
                groupInfoStruct.Group[i].GroupAuthority = binaryReader.ReadInt32();
            }
        }

        protected override void WritePasswordsRange(BinaryWriterEx binaryWriter)
        {
            // Only the header source depends on the version: old files write from passWordStruct,
            // with the reserved bytes taken from passWordStructNew. The rest of the range is
            // always written in the 1.8.0 layout.
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                binaryWriter.WriteUInt(passWordStruct.PasswordRangeSize);
                binaryWriter.Write(passWordStruct.Option);
                binaryWriter.Write(passWordStruct.Option2);

                binaryWriter.Write(passWordStructNew.Dummy);
                binaryWriter.Write(passWordStruct.ArrayProjectOpenPassword);
            }
            else
            {
                binaryWriter.WriteUInt(passWordStructNew.PasswordRangeSize);
                binaryWriter.Write(passWordStructNew.Option);
                binaryWriter.Write(passWordStructNew.Option2);

                binaryWriter.Write(passWordStructNew.Dummy);
                binaryWriter.Write(passWordStructNew.ArrayProjectOpenPassword);
            }

            // From here on the layout is always the 1.8.0 one. Dummy1 and all five device records
            // are written even when the source file had none of them.
            binaryWriter.Write(passWordStructNew.NumberOfUsers);
            binaryWriter.Write(passWordStructNew.DefaultUser);
            binaryWriter.Write(passWordStructNew.TimeOut);
            binaryWriter.Write(passWordStructNew.Dummy1);
            
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StoreUserByDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StoreSecuritySettingInDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.ChangeDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StatusDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.ReportDevice);

            /****** Write USER_inFO **********************************************/
            for (int i = 0; i < CONSTANTS.MAX_USERS; i++)
            {
                // Every MAX_USERS slot is written, including empty ones. Name and password arrays
                // are written at whatever length they were read with.
                binaryWriter.Write(userInfoStruct[i].ArrUserName);
                binaryWriter.Write(userInfoStruct[i].Terminator);
                binaryWriter.Write(userInfoStruct[i].UserNo);
                binaryWriter.Write(userInfoStruct[i].Group);
                binaryWriter.Write(userInfoStruct[i].ArrPswd);
            }            

            /****** Write Group Information **************************************/
            for (int i = 0; i < CONSTANTS.MAX_GROUP; i++)
            {
                binaryWriter.Write(groupInfoStruct.Group[i].GroupName);
                // Authorities are written for every group. For files converted from the old layout
                // these are the fixed defaults assigned during reading.
                binaryWriter.WriteInt(groupInfoStruct.Group[i].GroupAuthority);
            }            
        }        
    }
}
