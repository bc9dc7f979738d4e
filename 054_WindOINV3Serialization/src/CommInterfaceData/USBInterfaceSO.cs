/*
 * USB1InterfaceSO's logic, tagged E_COMM_INTERFACE_USB, applied to a structure of its own.
 */
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    class USBInterfaceSO : USB1InterfaceSO
    {
        /// <summary>
        /// The parent's field of this name is private, so this is a second, separate structure; the
        /// overrides here use only this one, and the parent's copy keeps its constructed state.
        /// </summary>
        P2FStructure.INTERFACE_DATA_STRUCT_USB interfaceDataStruct;

        public USBInterfaceSO()
            : base()
        {
            this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_USB(true);
            // Runs after the base constructor has set E_COMM_INTERFACE_USB1, so this value is the
            // one kept.
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_USB;
        }

        public override uint GetObjectSize()
        {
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
