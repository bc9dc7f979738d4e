/*
 * Holds the interface record for a USB connection and reads and writes it through the USB helpers
 * in InterfaceBaseSOBase, passing the private field by ref. The reported size is the struct's
 * marshalled size, so it matches the stored bytes only while those helpers write that layout
 * exactly.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for USB connection comm interface
    /// </summary>
    public class USBInterfaceSOBase : InterfaceBaseSOBase
    {
        private INTERFACE_DATA_STRUCT_USB interfaceDataStruct;

        public USBInterfaceSOBase() : base()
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
