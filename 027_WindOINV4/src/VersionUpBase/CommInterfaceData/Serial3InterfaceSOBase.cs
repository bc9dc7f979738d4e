/*
 * Holds the record for the third serial interface. It starts from the struct's defaults and then
 * sets its own baud rate, bit rate and parity codes. InterfaceDataStruct exposes the record, and
 * sizing, reading and writing go through the serial helpers in InterfaceBaseSOBase with the same
 * private field passed by ref, so a read or an assignment replaces these starting values.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for Serial connection comm interface 3
    /// </summary>
    public class Serial3InterfaceSOBase : InterfaceBaseSOBase
    {
        #region Private Members
        // Interface Data that needs to be saved
        private INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        #endregion

        #region Constructors
        public Serial3InterfaceSOBase()
            : base()
        {
            this.interfaceDataStruct = new INTERFACE_DATA_STRUCT_SERIAL(true);
            // These three settings replace the struct's defaults for this interface only. The
            // codes are stored as given.
            this.interfaceDataStruct.BaudRate = 4;
            this.interfaceDataStruct.BitRate = 0;
            this.interfaceDataStruct.ParityBit = 2;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replacing the record through the setter also replaces the baud, bit rate and parity
        /// codes set in the constructor.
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
