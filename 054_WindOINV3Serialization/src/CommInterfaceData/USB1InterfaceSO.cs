/*
 * Stores a USB interface record, reading and writing it through the base USB helpers and reporting
 * its size as the marshaled size of the whole structure.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    class USB1InterfaceSO : InterfaceBaseSO
    {
        P2FStructure.INTERFACE_DATA_STRUCT_USB interfaceDataStruct;

        public USB1InterfaceSO()
            : base()
        {
            this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_USB(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_USB1;
        }

        public override uint GetObjectSize()
        {
            // The size comes from Marshal.SizeOf on the structure's marshaled layout, padding
            // included, rather than from summing the fields written.
            return (uint)Marshal.SizeOf(this.interfaceDataStruct);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            ReadUSBInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            WriteUSBInterfaceData(ref bw, ref this.interfaceDataStruct);
        }
    }
}
