/*
 * Serializes the parallel interface settings in the USB record layout. The constructor tags the
 * object as E_COMM_INTERFACE_PARALLEL, and reading and writing go through the base class's USB
 * helpers.
 */
using System.Runtime.InteropServices;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.CommInterfaceData
{
    internal class ParallelInterfaceSO : InterfaceBaseSO
    {
        // Create the interface setting data structure and initialize
        P2FStructure.INTERFACE_DATA_STRUCT_USB interfaceDataStruct;
        public ParallelInterfaceSO()
        {
            this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_USB(true);
            communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL;
        }

        public override uint GetObjectSize()
        {
            return (uint)Marshal.SizeOf(this.interfaceDataStruct);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            // The struct is passed by ref, so the helper can change the stored copy.
            ReadUSBInterfaceData(ref br,ref interfaceDataStruct);
        }
        public override void WriteData(ref BinaryWriterEx bw)
        {
            WriteUSBInterfaceData(ref bw, ref interfaceDataStruct);
        }
    }
}
