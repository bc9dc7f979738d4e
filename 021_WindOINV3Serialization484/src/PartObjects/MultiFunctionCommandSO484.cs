/*
 * Reads a multi-function command part's header from a version 484 stream in a fixed order: two
 * bytes, three shorts, then the part name string.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class MultiFunctionCommandSO484 : MultiFunctionCommandSOBase
    {
        public MultiFunctionCommandSO484()
        {
        }

        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            multiFunctionCommandDataStruct.headerSize = br.ReadByte();
            multiFunctionCommandDataStruct.partID = br.ReadByte();
            multiFunctionCommandDataStruct.dataNumber = br.ReadShort();
            multiFunctionCommandDataStruct.currentMode = br.ReadShort();
            // dummy2 is read only so that the name read that follows starts at the right position.
            multiFunctionCommandDataStruct.dummy2 = br.ReadShort();
            m_sPartsName = br.ReadString();
        }
    }
}
