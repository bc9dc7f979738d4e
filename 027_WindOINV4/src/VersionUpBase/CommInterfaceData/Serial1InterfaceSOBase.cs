/*
 * Holds the record for the first serial interface and exposes it through InterfaceDataStruct so
 * callers can read or replace it. Sizing, reading and writing are passed to the serial helpers in
 * InterfaceBaseSOBase, always with the same private field by ref. ReadData therefore updates that
 * field directly, and a later WriteData or GetObjectSize works from whatever was last read or
 * assigned.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for Serial connection comm interface 1
    /// </summary>
    public class Serial1InterfaceSOBase : InterfaceBaseSOBase
    {
        #region Private Members

        private INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        #endregion

        #region Constructor

        public Serial1InterfaceSOBase()
            : base()
        {
            this.interfaceDataStruct = new INTERFACE_DATA_STRUCT_SERIAL(true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigning through the setter replaces the whole record, and the next GetObjectSize and
        /// WriteData use the new value.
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
