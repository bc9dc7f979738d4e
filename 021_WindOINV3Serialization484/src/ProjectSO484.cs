/*
 * Reads and writes a project file's configuration, extended and password ranges for format 484 by
 * overriding base-class hooks that receive a shared binary reader or writer. Each configuration or
 * extended read override calls the base reader first and then rewrites fields of the struct it
 * filled. The password readers instead parse their range field by field into the password, user
 * and group-name structs. SaveData clears four protocol fields before handing the stream to the
 * base save. WritePasswordsRange emits the password fields in the same order that the two password
 * readers consume them.
 */
using System.IO;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV3.Serialization484
{
    /// <summary>
    /// Holds no state of its own; every parsed value lives in inherited struct fields that the base
    /// save and write methods later serialize.
    /// </summary>
    public class ProjectSO484 : ProjectSOBase
    {
        public ProjectSO484()
        {
        }

        protected override void ReadProjectConfigureRange(BinaryReaderEx binaryReader)
        {
            base.ReadProjectConfigureRange(binaryReader);

            //v4.12.0
            if (projectConfigRangeStruct.OIType == 36 || projectConfigRangeStruct.OIType == 40)
            {
                // Both OIType 36 and 40 collapse to 56, and Model is remapped only inside this
                // branch: 1 or 33 becomes 34, 0 or 32 becomes 32, and any other value stays. For
                // example, OIType 40 with Model 1 and ScreenDirection 2 reads back as OIType 56,
                // Model 34 and ScreenDirection 0.
                projectConfigRangeStruct.OIType = 56;

                if (projectConfigRangeStruct.Model == 1 || projectConfigRangeStruct.Model == 33)
                    projectConfigRangeStruct.Model = 34;
                else if (projectConfigRangeStruct.Model == 0 || projectConfigRangeStruct.Model == 32)
                    projectConfigRangeStruct.Model = 32;

                if (projectConfigRangeStruct.ScreenDirection == 2)
                    projectConfigRangeStruct.ScreenDirection = 0;
            }

            // Runs after the remap so the helpers see the final OIType and Model; the struct is
            // passed by ref, so the helper can change it in place.
            SerializationManagerBase.SetProductVersionForNV4Version("1.0.0.0", ref projectConfigRangeStruct);
            SerializationManagerBase.SetProductVersionForNV2NV4(ref projectConfigRangeStruct.VersionNo);
        }

        protected override void ReadExtendedRange(BinaryReaderEx binaryReader)
        {
            // Whatever FontInformation and these flag bits held in the file is overwritten after
            // the base read, so every project loaded through this class ends up with the same
            // values.
            base.ReadExtendedRange(binaryReader);

            //Show Hidden Cell Address Flag, 2013-03-08
            extendedRangeStruct1.FontInformation = 360448; //0x58000

            // Each call passes true, so these four positions end up set; this method does not
            // touch any bit it does not name.
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 2, true);  //Number of Setting Columns = 6

            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 6, true);  //Data Transfer 1/3, 2017-08-29
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 8, true);  //HumanSensor Transmit, 2017-08-29
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 10, true);  //V-NET Setting Info. address.
        }

        protected override void ReadPasswordRange1(BinaryReaderEx binaryReader)
        {
            // Consumes 25 bytes in total: a 4-byte size, two option bytes, 3 filler bytes and a
            // 16-byte open password. ArrayProjectOpenPassword must already hold at least 16
            // elements, because it is filled by index.
            passWordStruct.PasswordRangeSize = binaryReader.ReadUInt32();
            passWordStruct.Option = binaryReader.ReadByte();
            passWordStruct.Option2 = binaryReader.ReadByte();
            passWordStruct.Dummy = binaryReader.ReadBytes(3);

            for (var i = 0; i < 16; i++)
                passWordStruct.ArrayProjectOpenPassword[i] = binaryReader.ReadByte();
        }

        protected override void ReadPasswordRange2(BinaryReaderEx binaryReader)
        {
            passWordStruct.NumberOfUsers = binaryReader.ReadByte();
            passWordStruct.DefaultUser = binaryReader.ReadByte();
            passWordStruct.TimeOut = binaryReader.ReadByte();

            passWordStruct.ChangeDevice = SerializationManager484.Default.ReadDeviceData(binaryReader, true);
            passWordStruct.StatusDevice = SerializationManager484.Default.ReadDeviceData(binaryReader, true);

            // Each user record is 28 bytes (8-byte name, terminator, number, 2-byte group, 16-byte
            // password). userInfoStruct must have at least NumberOfUsers entries, and a count of 0
            // skips straight to the group names.
            for (var i = 0; i < passWordStruct.NumberOfUsers; i++)
            {
                userInfoStruct[i].ArrUserName = new byte[8];
                for (var j = 0; j < 8; j++)
                    userInfoStruct[i].ArrUserName[j] = binaryReader.ReadByte();


                userInfoStruct[i].Terminator = binaryReader.ReadByte();
                userInfoStruct[i].UserNo = binaryReader.ReadByte();
                userInfoStruct[i].Group = binaryReader.ReadInt16();

                userInfoStruct[i].ArrPswd = new byte[16];
                for (var j = 0; j < 16; j++)
                    userInfoStruct[i].ArrPswd[j] = binaryReader.ReadByte();
            }

            // Sixteen fixed 16-byte group names follow the users, 256 bytes in all, in group order
            // 1 to 16.
            groupNameStruct.Grp1NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp2NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp3NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp4NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp5NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp6NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp7NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp8NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp9NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp10NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp11NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp12NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp13NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp14NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp15NameArr = binaryReader.ReadBytes(16);
            groupNameStruct.Grp16NameArr = binaryReader.ReadBytes(16);
        }

        protected override void SaveData(FileStream fileStream)
        {
            // These four fields are zeroed on the in-memory struct, so they are saved as 0 and
            // stay 0 afterwards, whatever was loaded.
            projectConfigRangeStruct.Protocol1 = 0;
            projectConfigRangeStruct.Manufacturer = 0;
            projectConfigRangeStruct.Protocol2 = 0;
            projectConfigRangeStruct.HostIFDriverCommunicationType = 0;

            base.SaveData(fileStream);
        }

        protected override void WritePasswordsRange(BinaryWriterEx binaryWriter)
        {
            // Mirrors ReadPasswordRange1 and the head of ReadPasswordRange2. Dummy and
            // ArrayProjectOpenPassword are written at their current lengths, so they must stay 3
            // and 16 bytes to keep later fields at the offsets the reader expects.
            binaryWriter.WriteUInt(passWordStruct.PasswordRangeSize);
            binaryWriter.Write(passWordStruct.Option);
            binaryWriter.Write(passWordStruct.Option2);
            binaryWriter.Write(passWordStruct.Dummy);
            binaryWriter.Write(passWordStruct.ArrayProjectOpenPassword);
            binaryWriter.Write(passWordStruct.NumberOfUsers);
            binaryWriter.Write(passWordStruct.DefaultUser);
            binaryWriter.Write(passWordStruct.TimeOut);

            // Device records go out ChangeDevice first, then StatusDevice, matching the read
            // order.
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStruct.ChangeDevice);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, passWordStruct.StatusDevice);

            // Users are written through four index collections in the order admin, operator,
            // reader, random, instead of the single counted loop the reader uses.
            WriteUserInfoStruct(binaryWriter, adminUserIndexes);
            WriteUserInfoStruct(binaryWriter, operatorUserIndexes);
            WriteUserInfoStruct(binaryWriter, readerUserIndexes);
            WriteUserInfoStruct(binaryWriter, randomUserIndexes);

            //0x7B - 0x422
            binaryWriter.Write(groupNameStruct.Grp1NameArr);
            // Each name array is written at its stored length, while the reader takes exactly 16
            // bytes per group.
            binaryWriter.Write(groupNameStruct.Grp2NameArr);
            binaryWriter.Write(groupNameStruct.Grp3NameArr);
            binaryWriter.Write(groupNameStruct.Grp4NameArr);
            binaryWriter.Write(groupNameStruct.Grp5NameArr);
            binaryWriter.Write(groupNameStruct.Grp6NameArr);
            binaryWriter.Write(groupNameStruct.Grp7NameArr);
            binaryWriter.Write(groupNameStruct.Grp8NameArr);
            binaryWriter.Write(groupNameStruct.Grp9NameArr);
            binaryWriter.Write(groupNameStruct.Grp10NameArr);
            binaryWriter.Write(groupNameStruct.Grp11NameArr);
            binaryWriter.Write(groupNameStruct.Grp12NameArr);
            binaryWriter.Write(groupNameStruct.Grp13NameArr);
            binaryWriter.Write(groupNameStruct.Grp14NameArr);
            binaryWriter.Write(groupNameStruct.Grp15NameArr);
            binaryWriter.Write(groupNameStruct.Grp16NameArr);
        }
    }
}
