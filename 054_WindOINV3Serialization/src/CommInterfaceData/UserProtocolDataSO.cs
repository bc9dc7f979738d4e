/*
 * Converts one user communication protocol between its edited form (ProtocolCDC) and a binary
 * block, and saves or loads that block as a .usr file. SetProtocolData builds the command list and
 * computes the index table size, the common range size and each command's data pointer.
 * GetObjectSize, WriteData and ReadData then rely on those fields. WriteData and ReadData walk the
 * same order: index entries first, then the common range and name, then the configuration blocks.
 * GetProtocolData splits the commands it reads back into normal and inching lists by command type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// One user communication protocol: the block appended to the communication interface data
    /// file and the content of a protocol's .usr file. Layout (as the 1.11 reader of 027 has it):
    /// index table size, one 8-byte index entry per command, the common range (size, character
    /// timer, inching setting, execution interval, inching count, version), the protocol name,
    /// then one configuration block per command.
    /// </summary>
    public class UserProtocolDataSO : ProtocolDataBaseSO
    {
        /// <summary>
        /// Covers the commonDataSize field (4 bytes), the four setting bytes and the four version
        /// bytes that WriteData writes; the name length is added on top.
        /// </summary>
        private const uint COMMON_RANGE_FIXED_SIZE = 12;

        private uint indexTableSize;
        private uint commonDataSize;
        private byte characterTimer;
        private byte inchingSetting;
        private byte executionInterval;
        private byte inchingCount;
        private VERSION_NO_STRUCT versionNo;
        private string protocolName;
        private List<CommandSettingSO> commandSettingSOList;

        public UserProtocolDataSO()
            : base()
        {
            this.protocolName = string.Empty;
            this.commandSettingSOList = new List<CommandSettingSO>();
            // The version set here is written on save, and its major number is the only one
            // ReadData accepts.
            SerializationManager.SetProductVersionForNV2NV4(ref this.versionNo);
        }

        public override void SetProtocolData(ProtocolCDC protocolCDC)
        {
            // Normal commands come first and inching commands after, so inching commands get the
            // higher index numbers.
            List<CommandSettingCDC> commandList = new List<CommandSettingCDC>(protocolCDC.NormalCommandList);
            commandList.AddRange(protocolCDC.InchingCommandList);

            this.protocolName = protocolCDC.ProtocolName;
            this.characterTimer = (byte)protocolCDC.CharacterTimer;
            // Stored as 1 only when the text equals the localized "use" string; any other text
            // gives 0.
            this.inchingSetting = (byte)(protocolCDC.InchingUse == XMLResourceManager.Default.GetMLString("WNV_USER_COMMUNICATION_INCHING_USE_50") ? 1 : 0);
            this.executionInterval = protocolCDC.InchingInterval;
            this.inchingCount = (byte)protocolCDC.InchingCommandList.Count;
            // The name length comes from Helper.Get4nAlignedTextLength; if it returns 8, the
            // common range is 12 + 8 = 20 bytes.
            this.commonDataSize = COMMON_RANGE_FIXED_SIZE + (uint)Helper.Get4nAlignedTextLength(this.protocolName);
            // 4 bytes for the size field itself plus 8 per index entry, so 3 commands give 28.
            this.indexTableSize = 4 + (uint)(8 * commandList.Count);

            // Each index entry points at its configuration block, counted from the start of the
            // protocol block.
            uint dataPointer = this.indexTableSize + this.commonDataSize;
            // The list is replaced rather than appended to, so calling this again does not
            // duplicate commands.
            this.commandSettingSOList = new List<CommandSettingSO>();
            for (int i = 0; i < commandList.Count; i++)
            {
                CommandSettingSO commandSettingSO = new CommandSettingSO();
                commandSettingSO.SetConfigurationDataRange(commandList[i]);
                commandSettingSO.SetIndexTableRangeForCommand((short)i, (short)commandList[i].CommandType, dataPointer);
                // With a 28-byte table and a 20-byte common range, the first block sits at 48;
                // each later block starts where the previous one ends.
                dataPointer += (uint)commandSettingSO.GetObjectSize();
                this.commandSettingSOList.Add(commandSettingSO);
            }
        }

        public override void GetProtocolData(ProtocolCDC protocolCDC)
        {
            protocolCDC.ProtocolName = this.protocolName;
            protocolCDC.CharacterTimer = this.characterTimer;
            protocolCDC.InchingUse = XMLResourceManager.Default.GetMLString(this.inchingSetting == 1 ? "WNV_USER_COMMUNICATION_INCHING_USE_50" : "WNV_USER_COMMUNICATION_INCHING_NA_50");
            protocolCDC.InchingInterval = this.executionInterval;
            // The lists are cleared so the result holds only the commands read from this block.
            protocolCDC.NormalCommandList.Clear();
            protocolCDC.InchingCommandList.Clear();
            for (int i = 0; i < this.commandSettingSOList.Count; i++)
            {
                CommandSettingCDC commandSettingCDC = new CommandSettingCDC();
                this.commandSettingSOList[i].GetData(ref commandSettingCDC);
                // Only UserInchingCommand goes to the inching list; every other type is treated as
                // normal.
                if (commandSettingCDC.CommandType == eCommandType.UserInchingCommand)
                {
                    protocolCDC.InchingCommandList.Add(commandSettingCDC);
                }
                else
                {
                    protocolCDC.NormalCommandList.Add(commandSettingCDC);
                }
            }
        }

        public override uint GetObjectSize()
        {
            // Sums the ranges set by SetProtocolData or ReadData; on a fresh object this is 0.
            uint objectSize = this.indexTableSize + this.commonDataSize;
            for (int i = 0; i < this.commandSettingSOList.Count; i++)
            {
                objectSize += (uint)this.commandSettingSOList[i].GetObjectSize();
            }

            return objectSize;
        }

        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            // This write order is exactly the order ReadData reads back; moving a field breaks
            // both.
            binaryWriter.WriteUInt(this.indexTableSize);
            for (int i = 0; i < this.commandSettingSOList.Count; i++)
            {
                this.commandSettingSOList[i].SerializeIndexTableData(ref binaryWriter);
            }

            binaryWriter.WriteUInt(this.commonDataSize);
            binaryWriter.WriteByte(this.characterTimer);
            binaryWriter.WriteByte(this.inchingSetting);
            binaryWriter.WriteByte(this.executionInterval);
            binaryWriter.WriteByte(this.inchingCount);
            binaryWriter.WriteByte(this.versionNo.MajorVersionNo);
            binaryWriter.WriteByte(this.versionNo.MinorVersionNo1);
            binaryWriter.WriteByte(this.versionNo.MinorVersionNo2);
            binaryWriter.WriteByte(this.versionNo.VersionNo3);
            binaryWriter.WriteString(this.protocolName);
            for (int i = 0; i < this.commandSettingSOList.Count; i++)
            {
                this.commandSettingSOList[i].SerializeConfigurationData(ref binaryWriter);
            }
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            this.indexTableSize = binaryReader.ReadUInt();
            // A size of 28 gives (28 - 4) / 8 = 3 commands. A size below 4 gives 0, which keeps
            // size - 4 from wrapping around as an unsigned value.
            int commandCount = this.indexTableSize < 4 ? 0 : (int)((this.indexTableSize - 4) / 8);
            this.commandSettingSOList = new List<CommandSettingSO>();
            for (int i = 0; i < commandCount; i++)
            {
                CommandSettingSO commandSettingSO = new CommandSettingSO();
                // Only the index entry is filled here; the configuration data comes after the
                // common range.
                commandSettingSO.SerializeIndexTableData(ref binaryReader);
                this.commandSettingSOList.Add(commandSettingSO);
            }

            this.commonDataSize = binaryReader.ReadUInt();
            this.characterTimer = binaryReader.ReadByte();
            this.inchingSetting = binaryReader.ReadByte();
            this.executionInterval = binaryReader.ReadByte();
            this.inchingCount = binaryReader.ReadByte();
            // The version is read into a local, so this object's own versionNo keeps the value
            // from the constructor. Differences in the minor numbers are accepted.
            VERSION_NO_STRUCT fileVersionNo = new VERSION_NO_STRUCT();
            fileVersionNo.MajorVersionNo = binaryReader.ReadByte();
            fileVersionNo.MinorVersionNo1 = binaryReader.ReadByte();
            fileVersionNo.MinorVersionNo2 = binaryReader.ReadByte();
            fileVersionNo.VersionNo3 = binaryReader.ReadByte();
            // Only the layout this class writes can be read.
            if (fileVersionNo.MajorVersionNo != this.versionNo.MajorVersionNo)
            {
                // Throwing here stops the read before the name and the configuration blocks.
                throw new Exception(HGDefines.WNV_VERSION_INVALID_FILE_50);
            }

            this.protocolName = binaryReader.ReadString();
            for (int i = 0; i < commandCount; i++)
            {
                // Blocks are read one after another in index order; the stored data pointers are
                // not used to seek.
                this.commandSettingSOList[i].SerializeConfigurationData(ref binaryReader);
            }
        }

        /// <summary>
        /// Writes the protocol to its .usr file.
        /// </summary>
        public void SaveUserProtocolFileSO(ProtocolCDC protocolCDC, string protocolFilePath)
        {
            // The sizes and pointers are rebuilt first, so WriteData writes values that match the
            // current protocol.
            this.SetProtocolData(protocolCDC);
            Directory.CreateDirectory(Path.GetDirectoryName(protocolFilePath));
            // FileMode.Create truncates an existing file, so no old bytes remain past the new end.
            using (FileStream stream = File.Open(protocolFilePath, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriterEx binaryWriter = new BinaryWriterEx(stream))
                {
                    // A using variable cannot be passed by ref, so a local copy of the reference
                    // is passed instead.
                    BinaryWriterEx writer = binaryWriter;
                    this.WriteData(ref writer);
                }
            }
        }

        /// <summary>
        /// Reads one .usr file (import: path is the file), or every .usr file of the protocol
        /// folder, which lies two levels above the temporary folder given as path.
        /// </summary>
        public void ReadUserProtocolFileSO(ref List<ProtocolCDC> protocolCDCList, string path, bool isExportData)
        {
            List<string> protocolFiles = new List<string>();
            if (isExportData)
            {
                protocolFiles.Add(path);
            }
            else if (Directory.Exists(path))
            {
                // The folder is the user communication directory from the project data, with its
                // quotes removed, plus USERCOMM_FOLDER. If path does not exist, no files are found
                // and the list is left unchanged.
                string protocolFolder = Path.Combine(Directory.GetParent(path).Parent.FullName,
                    ConfigurationDataBase.Default.ProjectData.QueryUserCommunicationDirectoryPath().Replace("\"", string.Empty) + HGDefines.USERCOMM_FOLDER);
                if (Directory.Exists(protocolFolder))
                {
                    protocolFiles.AddRange(Directory.GetFiles(protocolFolder, "*" + HGDefines.USERCOMM_PROTOCOL_EXTENSION));
                }
            }

            foreach (string protocolFile in protocolFiles)
            {
                // A fresh object per file keeps one file's commands from carrying into the next.
                UserProtocolDataSO userProtocolDataSO = new UserProtocolDataSO();
                using (FileStream stream = File.Open(protocolFile, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReaderEx binaryReader = new BinaryReaderEx(stream))
                    {
                        BinaryReaderEx reader = binaryReader;
                        // A read failure, such as a version mismatch, ends the loop; protocols
                        // added before it stay in the list.
                        userProtocolDataSO.ReadData(ref reader);
                    }
                }

                ProtocolCDC protocolCDC = new ProtocolCDC();
                userProtocolDataSO.GetProtocolData(protocolCDC);
                // Recording the source path ties each protocol back to the file it was loaded
                // from.
                protocolCDC.ProtocolFilePath = protocolFile;
                protocolCDCList.Add(protocolCDC);
            }
        }
    }
}
