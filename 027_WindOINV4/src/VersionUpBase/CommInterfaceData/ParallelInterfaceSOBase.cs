/*
 * Holds the interface record for a parallel connection, using the USB interface struct and the USB
 * read and write helpers from InterfaceBaseSOBase. The reported size is the marshalled size of
 * that struct, so it holds only while those helpers write exactly the struct's layout.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for Parallel Connection comm interface data
    /// </summary>
    public class ParallelInterfaceSOBase : InterfaceBaseSOBase
    {
        private INTERFACE_DATA_STRUCT_USB interfaceDataStruct;

        public ParallelInterfaceSOBase() : base()
        {
            this.interfaceDataStruct = new INTERFACE_DATA_STRUCT_USB(true);
        }

        # region IExtendedData Members

        public override uint GetObjectSize()
        {
            return (uint)Marshal.SizeOf(this.interfaceDataStruct);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            this.ReadUSBInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            this.WriteUSBInterfaceData(ref bw, ref this.interfaceDataStruct);
        }

        #endregion
    }
}
