/*
 * Reads the print/CF output settings record as a 32-bit size followed by four single-byte fields.
 * The two file-number limits are not read from the stream and are set to 0.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484
{
    public class LoggingSettingsDataFileSO484 : LoggingSettingsDataFileSOBase
    {
        public LoggingSettingsDataFileSO484()
        {
        }
        protected override ALARMCONFIGURERANGE3_STRUCT ReadPrintCFOutputDataStructure(BinaryReaderEx binaryReader)
        {
            return new ALARMCONFIGURERANGE3_STRUCT()
            {
                Size = binaryReader.ReadUInt32(),
                OutputForm = binaryReader.ReadByte(),
                AdditionTrigger = binaryReader.ReadByte(),
                PrintItem = binaryReader.ReadByte(),
                PrintOption = binaryReader.ReadByte(),
                LimitationOfFileNumberBatch = 0,
                LimitaionOfFileNumberRealTime = 0
            };
        }
    }
}
