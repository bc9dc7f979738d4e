/*
 * Stores the settings of the first serial port and moves them between a Serial1InterfaceCDC and
 * the file. SetInterfaceData converts each setting into the interface structure through helpers
 * inherited from InterfaceBaseSO, and GetInterfaceData converts the structure back. WriteData and
 * ReadData pass that structure to the shared serial stream helpers. The size also comes from a
 * shared helper on the same structure, so the counted and written layouts stay together.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class Serial1InterfaceSO : InterfaceBaseSO
    {
        /// <summary>
        /// The one copy of the port settings; the set, get, size, read and write methods all use
        /// it.
        /// </summary>
        P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        public Serial1InterfaceSO()
            : base()
        {
            this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_SERIAL(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_1;
        }

        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // The cast throws InvalidCastException for a CDC of another type, while a null
            // argument passes the cast and is then skipped by the check.
            Serial1InterfaceCDC objSerial1InterfaceCDC = (Serial1InterfaceCDC)objInterfaceBaseCDC;
            if (objSerial1InterfaceCDC != null)
            {
                objSerial1InterfaceCDC.BaudRate = GetBaudRate(this.interfaceDataStruct.baudRate);
                objSerial1InterfaceCDC.BitRate = GetBitRate(this.interfaceDataStruct.bitRate);
                objSerial1InterfaceCDC.StopBit = GetStopBit(this.interfaceDataStruct.stopBit);
                objSerial1InterfaceCDC.ParityBit = GetParityBit(this.interfaceDataStruct.parityBit);
                objSerial1InterfaceCDC.FlowControl = GetFlowControl(this.interfaceDataStruct.flowControl);
                objSerial1InterfaceCDC.Port = GetPort(this.interfaceDataStruct.port);
            }
        }

        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            Serial1InterfaceCDC objSerial1InterfaceCDC = (Serial1InterfaceCDC)objInterfaceBaseCDC;
            if (objSerial1InterfaceCDC != null)
            {
                this.interfaceDataStruct.baudRate = GetBaudRate(objSerial1InterfaceCDC.BaudRate);
                this.interfaceDataStruct.bitRate = GetBitRate(objSerial1InterfaceCDC.BitRate);
                this.interfaceDataStruct.stopBit = GetStopBit(objSerial1InterfaceCDC.StopBit);
                this.interfaceDataStruct.parityBit = GetParityBit(objSerial1InterfaceCDC.ParityBit);
                this.interfaceDataStruct.flowControl = GetFlowControl(objSerial1InterfaceCDC.FlowControl);
                this.interfaceDataStruct.port = GetPort(objSerial1InterfaceCDC.Port);
            }
        }

        /// <summary>
        /// Counted by the same base helper family that reads and writes, on the same structure, so
        /// size and stream stay in step.
        /// </summary>
        public override UInt32 GetObjectSize()
        {
            return (UInt32)GetSerialInterfaceObjectSize(ref this.interfaceDataStruct);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            // Passed by ref so the helper's reads land in this object's field rather than in a
            // copy.
            ReadSerialInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            WriteSerialInterfaceData(ref bw, ref this.interfaceDataStruct);
        }
    }
}
