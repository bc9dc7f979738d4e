using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.V0111.Core
{
    public class ProjectSOV0111 : ProjectSOBaseV180
    {
        private string oldVersion = SerializationManagerBase.Default.VersionNo;

        public ProjectSOV0111()
        {
        }

        protected override void ReadExtendedRange(BinaryReaderEx binaryReader)
        {
            base.ReadExtendedRange(binaryReader);
            // Set after the base read, so bit 7 ends up true whatever the file held.
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 7, true);
        }

        protected override void WriteProjectConfigRange(BinaryWriterEx binaryWriter)
        {
            binaryWriter.WriteShort(projectConfigRangeStruct.ProjectDataSize);
            binaryWriter.WriteShort(projectConfigRangeStruct.Dummy1);

            // Version bytes are written as the two minor numbers, then major, then VersionNo3.
            binaryWriter.Write(projectConfigRangeStruct.VersionNo.MinorVersionNo1);
            binaryWriter.Write(projectConfigRangeStruct.VersionNo.MinorVersionNo2);
            binaryWriter.Write(projectConfigRangeStruct.VersionNo.MajorVersionNo);
            binaryWriter.Write(projectConfigRangeStruct.VersionNo.VersionNo3);

            binaryWriter.WriteUInt(projectConfigRangeStruct.UserDataSize);

            projectConfigRangeStruct.VersionForNV4.Prototype = 0;
            binaryWriter.Write(projectConfigRangeStruct.VersionForNV4.Prototype);
            projectConfigRangeStruct.VersionForNV4.Bugfix = 0;
            binaryWriter.Write(projectConfigRangeStruct.VersionForNV4.Bugfix);
            projectConfigRangeStruct.VersionForNV4.Minor = 11;
            binaryWriter.Write(projectConfigRangeStruct.VersionForNV4.Minor);
            projectConfigRangeStruct.VersionForNV4.Major = 1;
            binaryWriter.Write(projectConfigRangeStruct.VersionForNV4.Major);

            binaryWriter.Write(projectConfigRangeStruct.OIType);
            binaryWriter.Write(projectConfigRangeStruct.Model);
            binaryWriter.Write(projectConfigRangeStruct.Protocol1);
            binaryWriter.Write(projectConfigRangeStruct.Manufacturer);
            binaryWriter.Write(projectConfigRangeStruct.Protocol2);
            binaryWriter.Write(projectConfigRangeStruct.HostIFDriverCommunicationType);
            binaryWriter.Write(projectConfigRangeStruct.ScreenDirection);
            binaryWriter.Write(projectConfigRangeStruct.Dummy3);
        }
    }
}
