/*
 * Loads and saves a user-defined protocol as four sections: an index table of command entries, a
 * common range block, a comment string, and then each command's configuration. ReadData creates
 * one command object per index entry and later reads each one's configuration in the same list
 * order, so list position ties the two passes together. WriteData writes the same sections, with
 * two fixed bytes before the comment. The V0110 subclass changes only how the common range block
 * is written.
 */
using System;
using System.Collections.Generic;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for user protocol
    /// </summary>
    public class UserProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        #region Variables
        /// <summary>
        /// Stored size of the index table. It is read and written as is and is not recomputed from
        /// the command list, and GetObjectSize adds it unchanged.
        /// </summary>
        protected UInt32 uiIndexTableSize;
        protected String sComments;
        /// <summary>
        /// CommonDataSize in this struct is the byte count GetObjectSize adds for the common range.
        /// </summary>
        protected COMMON_DATA_RANGE_STRUCT mCommonDataRangeStruct;

        /// <summary>
        /// Commands in index-table order. The same position is used for both the index pass and the
        /// configuration pass.
        /// </summary>
        protected List<CommandSettingSOBase> mArrCommandSettingSO;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public UserProtocolDataSOBase()
        {
            this.uiIndexTableSize = 0;
            this.sComments = String.Empty;
            this.mCommonDataRangeStruct = new COMMON_DATA_RANGE_STRUCT(false);
            this.mArrCommandSettingSO = new List<CommandSettingSOBase>();
        }
        public override void ReadData(BinaryReaderEx binaryReader)
        {
            this.uiIndexTableSize = binaryReader.ReadUInt();
            // The index table size includes its own 4-byte length field, followed by 8-byte
            // entries. Example: 28 gives (28 - 4) / 8 = 3 commands. The difference is taken as a
            // signed value, so a size of 1 to 3 gives no commands.
            int iCommandSettingsCount = (int)(((long)this.uiIndexTableSize - 4) / 8); //8-> index table struct size
            // A size of 0 means no commands. A negative count is also treated as zero.
            if (iCommandSettingsCount < 0 || this.uiIndexTableSize == 0)
                iCommandSettingsCount = 0;
            // A new list replaces any earlier commands, so reading twice does not append to old
            // entries.
            this.mArrCommandSettingSO = new List<CommandSettingSOBase>();
            for (int iCounter = 0; iCounter < iCommandSettingsCount; iCounter++)
            {
                CommandSettingSOBase objCommandSetting = new CommandSettingSOBase();
                objCommandSetting.SerializeIndexTableData(ref binaryReader);
                this.mArrCommandSettingSO.Add(objCommandSetting);
            }
            // The common range and the comment sit between the two command passes in the stored
            // layout, so these steps must stay in this order.
            this.ReadCommonRangUserProtocol(binaryReader); //Read Common Range
            this.sComments = binaryReader.ReadString();
            //Now Read Command Configurations
            for (int iCounter = 0; iCounter < iCommandSettingsCount; iCounter++)
            {
                this.mArrCommandSettingSO[iCounter].SerializeConfigurationData(ref binaryReader);
            }
        }
        //Read common value for different version
        //so make this method as virtual
        public virtual void ReadCommonRangUserProtocol(BinaryReaderEx binaryReader)
        {
            // Fills the common range fields in place. ArrDummy must already hold at least three
            // entries.
            this.mCommonDataRangeStruct.CommonDataSize = binaryReader.ReadUInt();
            this.mCommonDataRangeStruct.RxDCharacterTimer = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.ArrDummy[0] = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.ArrDummy[1] = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.ArrDummy[2] = binaryReader.ReadByte();
            //VersionNo
            this.mCommonDataRangeStruct.VersionNo.MajorVersionNo = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.VersionNo.MinorVersionNo1 = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.VersionNo.MinorVersionNo2 = binaryReader.ReadByte();
            this.mCommonDataRangeStruct.VersionNo.VersionNo3 = binaryReader.ReadByte();
        }
        public override uint GetObjectSize()
        {
            // Sums each command's size, then adds the stored index table size and CommonDataSize.
            // Example: commands of 40 and 60 bytes, an index table size of 20 and a common size of
            // 12 give 40 + 60 + 20 + 12 = 132.
            uint itotal = 0;
            int iCommandBytesSum = 0;
            //Index Table Byte Calculation
            for (int iCount = this.mArrCommandSettingSO.Count,
                iCounter = 0; iCounter < iCount; iCounter++)
            {
                iCommandBytesSum = iCommandBytesSum + this.mArrCommandSettingSO[iCounter].GetObjectSize();
            }
            itotal = itotal + (uint)iCommandBytesSum;

            itotal = itotal + this.uiIndexTableSize;//Index Table Byte

            //Common Range bytes
            itotal = itotal + this.mCommonDataRangeStruct.CommonDataSize;
            return itotal;
        }
        public override void WriteData(BinaryWriterEx binaryWriter)
        {
            //Index Table
            binaryWriter.WriteUInt(this.uiIndexTableSize);
            // The list count drives both write loops, so index entries and configurations are
            // written for the same commands in the same order.
            int iCommandSettingCount = this.mArrCommandSettingSO.Count;
            for (int iCounter = 0; iCounter < iCommandSettingCount; iCounter++)
                this.mArrCommandSettingSO[iCounter].SerializeIndexTableData(ref binaryWriter);

            //Write Common Data Range
            this.WriteCommonDataRange(binaryWriter);

            //Write Configuration Setting
            binaryWriter.WriteByte(6); //0x06
            binaryWriter.WriteByte(1); //Single packet
            binaryWriter.WriteString(this.sComments);

            // Write CommandSetting Settings
            for (int iCounter = 0; iCounter < iCommandSettingCount; iCounter++)
                this.mArrCommandSettingSO[iCounter].SerializeConfigurationData(ref binaryWriter);
        }
        //We write common range common for Version 5 and 6
        //but reading and writing may be different 
        //for different version
        public virtual void WriteCommonDataRange(BinaryWriterEx binaryWriter)
        {
            binaryWriter.Write(this.mCommonDataRangeStruct.CommonDataSize);
            binaryWriter.Write(this.mCommonDataRangeStruct.RxDCharacterTimer);
            // ArrDummy is replaced with three zero bytes before writing, so any padding read
            // earlier is discarded and zeros are written.
            this.mCommonDataRangeStruct.ArrDummy = new byte[3];
            binaryWriter.Write(this.mCommonDataRangeStruct.ArrDummy[0]);
            binaryWriter.Write(this.mCommonDataRangeStruct.ArrDummy[1]);
            binaryWriter.Write(this.mCommonDataRangeStruct.ArrDummy[2]);
            // Of the version fields, only MinorVersionNo1 and MinorVersionNo2 are written here.
            binaryWriter.Write(this.mCommonDataRangeStruct.VersionNo.MinorVersionNo1);
            binaryWriter.Write(this.mCommonDataRangeStruct.VersionNo.MinorVersionNo2);
        }
        /// <summary>
        /// Forwards to every command in list order. With an empty list it does nothing.
        /// </summary>
        public virtual void DeleteExternalDeviceForTriggerConditions()
        {
            for (int i = 0; i < this.mArrCommandSettingSO.Count; i++)
            {
                this.mArrCommandSettingSO[i].DeleteExternalDeviceForTriggerConditions();
            }
        }
        #endregion
    }

    /// <summary>
    /// Version variant that reads the common range exactly as the base does. When writing, it puts
    /// its own inching and interval fields where the base writes padding.
    /// </summary>
    public class UserProtocolDataSOBaseV0110 : UserProtocolDataSOBase
    {
        #region Variables
        /// <summary>
        /// Only the constructor sets this in the code here, so unless a subclass fills it, its
        /// values come from that constructor.
        /// </summary>
        protected COMMON_DATA_RANGE_STRUCT_V0110 commDataStructV0110;
        protected String oldVersionNo = String.Empty;
        #endregion
        #region Constructors
        public UserProtocolDataSOBaseV0110()
        {
            this.commDataStructV0110 = new COMMON_DATA_RANGE_STRUCT_V0110(false);
            // Stores the serialization manager's version string as it is when the object is built.
            this.oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }
        #endregion

        #region Methods
        public override void ReadCommonRangUserProtocol(BinaryReaderEx binaryReader)
        {
            // Reading is unchanged from the base, so the three inching values are not read back
            // from the stream.
            base.ReadCommonRangUserProtocol(binaryReader);

        }
        public override void WriteCommonDataRange(BinaryWriterEx binaryWriter)
        {
            binaryWriter.Write(this.mCommonDataRangeStruct.CommonDataSize);
            binaryWriter.Write(this.mCommonDataRangeStruct.RxDCharacterTimer);
            binaryWriter.Write(this.commDataStructV0110.InchingSetting);
            binaryWriter.Write(this.commDataStructV0110.ExecutionInterval);
            binaryWriter.Write(this.commDataStructV0110.InchingCount);
            // Writes the major version and MinorVersionNo1, whereas the base writes the two minor
            // numbers.
            binaryWriter.Write(this.mCommonDataRangeStruct.VersionNo.MajorVersionNo);
            binaryWriter.Write(this.mCommonDataRangeStruct.VersionNo.MinorVersionNo1);
        }
        #endregion
    }
}
