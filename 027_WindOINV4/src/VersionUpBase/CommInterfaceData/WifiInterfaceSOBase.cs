using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Wireless interface settings held as one fixed-layout struct that is read, written and sized
    /// as a whole.
    /// </summary>
    public class WifiInterfaceSOBase : InterfaceBaseSOBase
    {
        protected INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct;

        public INTERFACE_DATA_STRUCT_WIFI InterfaceDataStruct
        {
            get { return interfaceDataStruct; }
            set { interfaceDataStruct = value; }
        }

        public WifiInterfaceSOBase() : base()
        {
            // The struct is built with its bool-argument constructor rather than left at
            // default(T) zeros.
            interfaceDataStruct = new INTERFACE_DATA_STRUCT_WIFI(true);
        }

        /// <summary>
        /// Read interface data.
        /// </summary>
        /// <param name="br">binaryReader object.</param>
        public override void ReadData(BinaryReaderEx br)
        {
            // Passed by ref so the reader fills the stored struct field directly instead of a
            // copy.
            ReadWifiInterfaceData(ref br, ref interfaceDataStruct);
        }

        /// <summary>
        /// Write interface data.
        /// </summary>
        /// <param name="bw">binaryWriter object.</param>
        public override void WriteData(BinaryWriterEx bw)
        {
            WriteWifiInterfaceData(ref bw, ref interfaceDataStruct);
        }

        /// <summary>
        /// Get the size of interface data.
        /// </summary>
        /// <returns>The size of the interface data.</returns>
        public override uint GetObjectSize()
        {
            // Size comes from the marshalled layout of the struct, so changing its fields or
            // packing changes the reported size.
            return (uint)System.Runtime.InteropServices.Marshal.SizeOf(interfaceDataStruct);
        }
    }
}
