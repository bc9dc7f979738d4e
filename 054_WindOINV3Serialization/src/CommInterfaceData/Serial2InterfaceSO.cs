/*
 * Stores the settings of the second serial port and moves them between a Serial2InterfaceCDC and
 * the file. It matches the first-port class except for the CDC type it casts to and the
 * E_COMM_INTERFACE_SERIAL_2 tag. Each setting is converted by inherited helpers on the way in and
 * out. Reading, writing and size all pass this one structure to the shared serial helpers.
 */
using System;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class Serial2InterfaceSO : InterfaceBaseSO
    {
        P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        public Serial2InterfaceSO()
            : base()
        {
            this.interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_SERIAL(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_2;
        }

        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // A CDC of another type throws InvalidCastException at the cast, and a null one passes
            // the cast and is skipped by the check.
            Serial2InterfaceCDC objSerial2InterfaceCDC = (Serial2InterfaceCDC)objInterfaceBaseCDC;
            if (objSerial2InterfaceCDC != null)
            {
                objSerial2InterfaceCDC.BaudRate = GetBaudRate(this.interfaceDataStruct.baudRate);
                objSerial2InterfaceCDC.BitRate = GetBitRate(this.interfaceDataStruct.bitRate);
                objSerial2InterfaceCDC.StopBit = GetStopBit(this.interfaceDataStruct.stopBit);
                objSerial2InterfaceCDC.ParityBit = GetParityBit(this.interfaceDataStruct.parityBit);
                objSerial2InterfaceCDC.FlowControl = GetFlowControl(this.interfaceDataStruct.flowControl);
                objSerial2InterfaceCDC.Port = GetPort(this.interfaceDataStruct.port);
            }
        }
        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            Serial2InterfaceCDC objSerial2InterfaceCDC = (Serial2InterfaceCDC)objInterfaceBaseCDC;
            if (objSerial2InterfaceCDC != null)
            {
                this.interfaceDataStruct.baudRate = GetBaudRate(objSerial2InterfaceCDC.BaudRate);
                this.interfaceDataStruct.bitRate = GetBitRate(objSerial2InterfaceCDC.BitRate);
                this.interfaceDataStruct.stopBit = GetStopBit(objSerial2InterfaceCDC.StopBit);
                this.interfaceDataStruct.parityBit = GetParityBit(objSerial2InterfaceCDC.ParityBit);
                this.interfaceDataStruct.flowControl = GetFlowControl(objSerial2InterfaceCDC.FlowControl);
                this.interfaceDataStruct.port = GetPort(objSerial2InterfaceCDC.Port);
            }
        }

        /// <summary>
        /// Uses the shared serial size helper on the same structure that the stream helpers read
        /// and write.
        /// </summary>
        public override UInt32 GetObjectSize()
        {
            return (UInt32)GetSerialInterfaceObjectSize(ref this.interfaceDataStruct);
        }

        public override void ReadData(ref BinaryReaderEx br)
        {
            // The structure goes by ref so the helper fills this object's field, not a copy.
            ReadSerialInterfaceData(ref br, ref this.interfaceDataStruct);
        }

        public override void WriteData(ref BinaryWriterEx bw)
        {
            WriteSerialInterfaceData(ref bw, ref this.interfaceDataStruct);
        }
    }
}
