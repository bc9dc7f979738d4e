/*
 * Adds the version 0111 binary layout on top of the V0110 user protocol data, using the shared
 * commDataStructV0110 as the in-memory copy of the common range. ReadCommonRangUserProtocol fills
 * that structure from a reader. WriteCommonDataRange writes the same fields in the same order and
 * then appends sComments. WriteData places the common range between the per-command index table
 * entries and the per-command configuration blocks. GetObjectSize adds up the command sizes, the
 * index table size and the stored common data size.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    public class UserProtocolDataSOBaseV0111 : UserProtocolDataSOBaseV0110
    {
        #region Constructor
        public UserProtocolDataSOBaseV0111() : base()
        {
        }
        #endregion Constructor

        #region Public Method

        /// <summary>
        /// Read Common Data Range in Protocol Data.
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadCommonRangUserProtocol(BinaryReaderEx binaryReader)
        {
            // The size comes first as an unsigned int. The byte fields after it must keep this
            // order so they match WriteCommonDataRange field for field.
            commDataStructV0110.CommonDataSize = binaryReader.ReadUInt();
            commDataStructV0110.RxDCharacterTimer = binaryReader.ReadByte();
            commDataStructV0110.InchingSetting = binaryReader.ReadByte();
            commDataStructV0110.ExecutionInterval = binaryReader.ReadByte();
            commDataStructV0110.InchingCount = binaryReader.ReadByte();
            // Four version bytes close the range, major number first.
            commDataStructV0110.VersionNo.MajorVersionNo = binaryReader.ReadByte();
            commDataStructV0110.VersionNo.MinorVersionNo1 = binaryReader.ReadByte();
            commDataStructV0110.VersionNo.MinorVersionNo2 = binaryReader.ReadByte();
            commDataStructV0110.VersionNo.VersionNo3 = binaryReader.ReadByte();
        }

        /// <summary>
        /// Write Common Data Range.
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteCommonDataRange(BinaryWriterEx binaryWriter)
        {
            binaryWriter.Write(commDataStructV0110.CommonDataSize);
            binaryWriter.Write(commDataStructV0110.RxDCharacterTimer);
            binaryWriter.Write(commDataStructV0110.InchingSetting);
            binaryWriter.Write(commDataStructV0110.ExecutionInterval);
            binaryWriter.Write(commDataStructV0110.InchingCount);
            binaryWriter.Write(commDataStructV0110.VersionNo.MajorVersionNo);
            binaryWriter.Write(commDataStructV0110.VersionNo.MinorVersionNo1);
            binaryWriter.Write(commDataStructV0110.VersionNo.MinorVersionNo2);
            binaryWriter.Write(commDataStructV0110.VersionNo.VersionNo3);
            // The comment string follows the version bytes at the very end of the common range.
            binaryWriter.WriteString(sComments);
        }

        /// <summary>
        /// Wtite Data.
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteData(BinaryWriterEx binaryWriter)
        {
            // The layout is the index table size, then one index entry per command, then the
            // common range, then one configuration block per command.
            binaryWriter.WriteUInt(uiIndexTableSize);

            int nSizeOfArr = mArrCommandSettingSO.Count;
            for (int i = 0; i < nSizeOfArr; i++)
            {
                // Both loops walk the same list in the same order, so index entry i and
                // configuration block i describe the same command.
                mArrCommandSettingSO[i].SerializeIndexTableData(ref binaryWriter);
            }
            WriteCommonDataRange(binaryWriter);
            for (int i = 0; i < nSizeOfArr; i++)
            {
                mArrCommandSettingSO[i].SerializeConfigurationData(ref binaryWriter);
            }
        }

        /// <summary>
        /// Get Object Size.
        /// </summary>
        /// <returns></returns>
        public override uint GetObjectSize()
        {
            // The total uses the stored CommonDataSize rather than measuring the fields. For
            // example, commands of 40 and 60 bytes with a 16-byte index table and a CommonDataSize
            // of 12 give 100 + 16 + 12 = 128.
            uint CommandSetSize = 0;
            int buffer = 0;

            for (int i = 0; i < mArrCommandSettingSO.Count; i++)
            {
                buffer += mArrCommandSettingSO[i].GetObjectSize();
            }

            CommandSetSize += (uint)buffer;
            CommandSetSize += uiIndexTableSize;
            CommandSetSize += commDataStructV0110.CommonDataSize;

            return CommandSetSize;
        }
        #endregion
    }
}
