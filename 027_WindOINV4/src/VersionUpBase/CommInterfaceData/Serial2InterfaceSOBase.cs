/*
 * Holds the record for the second serial interface and exposes it through InterfaceDataStruct.
 * GetObjectSize, ReadData and WriteData each call the matching serial helper in
 * InterfaceBaseSOBase with this one private field passed by ref. The same record therefore carries
 * values from a read, or from the setter, through to the next size query and write.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for Serial connection comm interface 2
    /// </summary>
    public class Serial2InterfaceSOBase : InterfaceBaseSOBase
    {
        #region Private Members
        // Interface Data that needs to be saved
        private INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        #endregion

        #region Constructors
        public Serial2InterfaceSOBase()
            : base()
        {
            this.interfaceDataStruct = new INTERFACE_DATA_STRUCT_SERIAL(true);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter swaps in a complete record. Nothing is checked, so whatever is assigned is
        /// what the next write saves.
        /// </summary>
        public INTERFACE_DATA_STRUCT_SERIAL InterfaceDataStruct
        {
            get
            {
                return interfaceDataStruct;
            }

            set
            {
                this.interfaceDataStruct = value;
            }
        }
        #endregion

        # region IExtendedData Members

        public override uint GetObjectSize()
        {
            return GetSerialInterfaceObjectSize(ref this.interfaceDataStruct);
        }

        public override void ReadData(BinaryReaderEx br)
        {
            this.ReadSerialInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(BinaryWriterEx bw)
        {
            this.WriteSerialInterfaceData(ref bw, ref this.interfaceDataStruct);
        }
        #endregion
    }
}
