/*
 * Builds on the 0112 layout in three ways. It stamps the NV4 version fields from the running
 * software version before the project config range is written. It reads the 1.8.0+ password range
 * into userInofV0112, using the current name and password lengths. It reports a flag taken from
 * the old project's temporary .t2f file. The version stamp sets fields first and then defers to
 * the base writer. The password reader always assumes this layout, with no check on oldVersionNo.
 * GetWindows1252 reopens the old project file through ReadData and then reads one bit from
 * extendedRangeStruct1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization;
using WindOINV3.PictureManager;
using WindOINV3.FontManager;
using TCE.ICore;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class ProjectSOBaseV0113 : ProjectSOBaseV0112
    {

        public ProjectSOBaseV0113()
            : base()
        {
                        
        }
             
        protected override void WriteProjectConfigRange(BinaryWriterEx binaryWriter)
        {
            // The version string is split on dots; for example "2.5.1" gives Major 2 and Minor 5.
            // A string with no dot throws IndexOutOfRangeException on arrVersionInfo[1].
            // Convert.ToByte throws on a part that is not a number or is above 255.
            string[] arrVersionInfo = ConfigurationDataBase.Default.ProjectData.QuerySoftwareVersion().Split('.');            
            
            // Prototype and Bugfix are always forced to 0, whatever the third part of the version
            // string holds.
            projectConfigRangeStruct.VersionForNV4.Prototype = 0;
            projectConfigRangeStruct.VersionForNV4.Minor = Convert.ToByte(arrVersionInfo[1]);
            projectConfigRangeStruct.VersionForNV4.Bugfix = 0;
            projectConfigRangeStruct.VersionForNV4.Major = Convert.ToByte(arrVersionInfo[0]);

            // The fields are set before calling the base, so they are already in place when the
            // base write runs.
            base.WriteProjectConfigRange(binaryWriter);
        }

        /// <summary>
        /// Unlike the ProjectSOBaseV180 version, this one has no pre-1.8.0 branch. It always reads
        /// Dummy1, all five device records, every MAX_USERS slot and the group authorities. Users
        /// go into userInofV0112 rather than userInfoStruct.
        /// </summary>
        protected override void ReadPasswordRange2(BinaryReaderEx binaryReader)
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

            /****** Read USER_GROUP_INFO **********************************************/
            for (int i = 0; i < CONSTANTS.MAX_USERS; i++)
            {
                userInofV0112[i].ArrUserName = new byte[CONSTANTS.MAX_USER_NAME_LENGTH];
                // Reads MAX_USER_NAME_LENGTH bytes, not the V176 length used by ProjectSOBaseV180.
                // The allocation on the line above is replaced by this returned array.
                userInofV0112[i].ArrUserName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH);
                userInofV0112[i].Terminator = binaryReader.ReadByte();
                userInofV0112[i].UserNo = binaryReader.ReadByte();
                userInofV0112[i].Group = binaryReader.ReadShort();                
                userInofV0112[i].ArrPswd = new Byte[CONSTANTS.MAX_PASSWORD_LENGTH];
                // Reads MAX_PASSWORD_LENGTH bytes, not the V176 length.
                userInofV0112[i].ArrPswd = binaryReader.ReadBytes(CONSTANTS.MAX_PASSWORD_LENGTH);
            }       
            /****** Read Group Information **************************************/
            for (int i = 0; i < CONSTANTS.MAX_GROUP; i++)
            {
                // Group names use the same MAX_USER_NAME_LENGTH as user names, and each is
                // followed by a 32-bit authority.
                groupInfoStruct.Group[i].GroupName = binaryReader.ReadBytes(CONSTANTS.MAX_USER_NAME_LENGTH);
                groupInfoStruct.Group[i].GroupAuthority = binaryReader.ReadInt32();                
            }            
        }

        /// <summary>
        /// Returns false whenever the file can't be opened or read, because the exception is logged
        /// and swallowed. The path is OldProjectTemporaryPath, a directory separator, then
        /// OldProjectName plus ".t2f".
        /// </summary>
        public override bool GetWindows1252(string projectName)
        {
            bool hasCodepage1252 = false;
            try
            {
                FileStream fileStream = null;
                fileStream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar +
                                                                                                SerializationManagerBase.Default.OldProjectName + ".t2f",
                                                                   FileMode.Open, FileAccess.Read);
                // ReadData fills the range structures from the whole file, and
                // extendedRangeStruct1 is consulted only after it returns.
                ReadData(fileStream);
                fileStream.Close();
                // The result is the bit at position 8 of OldVersionCompatible.
                hasCodepage1252 = BitOperations.GetBitAtPosition(extendedRangeStruct1.OldVersionCompatible, 8);
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return hasCodepage1252, which is still
                // false.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
            return hasCodepage1252;
        }
    }
}
