/*
 * Holds one serial-type interface record for an OILink connection and sends all sizing, reading
 * and writing to the serial helpers inherited from InterfaceBaseSOBase. All three members pass the
 * same private struct by ref, so ReadData fills it in place and a later WriteData saves what was
 * read. The one exception is the port, which is overwritten on every write.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for OILink comm interface data
    /// </summary>
    public class OILinkInterfaceSOBase : InterfaceBaseSOBase
    {
        private INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        public OILinkInterfaceSOBase() : base()
        {
            this.interfaceDataStruct = new INTERFACE_DATA_STRUCT_SERIAL(true);
        }
        # region IExtendedData Members

        public override uint GetObjectSize()
        {
            return this.GetSerialInterfaceObjectSize(ref this.interfaceDataStruct);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            this.ReadSerialInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            // The port is set to 1 before each write, so any port value read earlier is never
            // saved back.
            this.interfaceDataStruct.Port = 1;
            this.WriteSerialInterfaceData(ref bw, ref this.interfaceDataStruct);
        }
        #endregion
    }
}
