/*
 * Writes the password range, meaning the password header, user table and group table, from a
 * separate user table (userInofV0112) instead of the inherited userInfoStruct. The constructor
 * sizes that table to MAX_USERS entries, and the entries are filled by the ReadPasswordRange2
 * override in ProjectSOBaseV0113. Unlike the ProjectSOBaseV180 writer, the header always comes
 * from passWordStructNew with no version check. The write order is: header, user count and timing
 * bytes, five device records, user records, group records. Any reader of this range must take the
 * fields in that same order.
 */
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
    public class ProjectSOBaseV0112 : ProjectSOBaseV180
    {
        /// <summary>
        /// Holds one entry per user slot in the layout with current-length names and passwords.
        /// Entries stay at their default values until a ReadPasswordRange2 override fills them.
        /// </summary>
        protected USERINFO_STRUCT_V0112[] userInofV0112;

        public ProjectSOBaseV0112()
            : base()
        {            
            userInofV0112 = new USERINFO_STRUCT_V0112[CONSTANTS.MAX_USERS];

            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }        

        protected override void WritePasswordsRange(BinaryWriterEx binaryWriter)
        {
            // The header is always taken from passWordStructNew, so the pre-1.8.0 choice of
            // passWordStruct made in ProjectSOBaseV180 does not apply to this class.
            binaryWriter.WriteUInt(passWordStructNew.PasswordRangeSize);
            binaryWriter.Write(passWordStructNew.Option);
            binaryWriter.Write(passWordStructNew.Option2);
            
            binaryWriter.Write(passWordStructNew.Dummy);
            binaryWriter.Write(passWordStructNew.ArrayProjectOpenPassword);            

            binaryWriter.Write(passWordStructNew.NumberOfUsers);
            binaryWriter.Write(passWordStructNew.DefaultUser);
            binaryWriter.Write(passWordStructNew.TimeOut);
            binaryWriter.Write(passWordStructNew.Dummy1);
            // These five device records go out in a fixed order, matching the order
            // ReadPasswordRange2 reads them back in. Reordering them shifts every later field.
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StoreUserByDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StoreSecuritySettingInDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.ChangeDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.StatusDevice);            
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStructNew.ReportDevice);            

            /****** Write USER_inFO **********************************************/
            for (int i = 0; i < COMMON_CONST.USER_COUNT; i++)
            {
                // User records are taken from userInofV0112, not from the inherited
                // userInfoStruct. There are COMMON_CONST.USER_COUNT records, each with name,
                // terminator, user number, group and password.
                binaryWriter.Write(userInofV0112[i].ArrUserName);
                binaryWriter.Write(userInofV0112[i].Terminator);
                binaryWriter.Write(userInofV0112[i].UserNo);
                binaryWriter.Write(userInofV0112[i].Group);
                binaryWriter.Write(userInofV0112[i].ArrPswd);
            }            

            /****** Write Group Information **************************************/
            for (int i = 0; i < CONSTANTS.MAX_GROUP; i++)
            {
                binaryWriter.Write(groupInfoStruct.Group[i].GroupName);
                // Each group writes its name bytes as stored, followed by its authority as an int.
                binaryWriter.WriteInt(groupInfoStruct.Group[i].GroupAuthority);
            }            
        }
    }
}
