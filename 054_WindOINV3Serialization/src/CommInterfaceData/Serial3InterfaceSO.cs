/*
 * Serial3InterfaceSO maps the Serial 3 settings between a Serial3InterfaceCDC and one
 * INTERFACE_DATA_STRUCT_SERIAL, converting each field with inherited helpers in both directions.
 * It passes the struct by ref to inherited helpers for reading, writing and sizing. When the
 * current OI type has a control device enabled, SetInterfaceData replaces the CDC's serial
 * settings with a fixed set before storing them.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.CommInterfaceData
{
    public class Serial3InterfaceSO : InterfaceBaseSO 
    {
        /// <summary>
        /// ReadData and SetInterfaceData fill this struct, while GetInterfaceData and WriteData
        /// read it.
        /// </summary>
        private P2FStructure.INTERFACE_DATA_STRUCT_SERIAL interfaceDataStruct;

        public Serial3InterfaceSO()
        {
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_SERIAL(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_SERIAL_3;
        }
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            // A null or non-Serial3 CDC fails the cast and leaves both objects unchanged.
            var objSerial3InterfaceCDC = objInterfaceBaseCDC as Serial3InterfaceCDC;
            if (objSerial3InterfaceCDC != null)
            {
                // An overloaded helper maps each stored struct code to its CDC enum, and the same
                // helper names convert the other way in SetInterfaceData.
                objSerial3InterfaceCDC.BaudRate   = GetBaudRate(interfaceDataStruct.baudRate);
                objSerial3InterfaceCDC.BitRate    = GetBitRate(interfaceDataStruct.bitRate);
                objSerial3InterfaceCDC.StopBit    = GetStopBit(interfaceDataStruct.stopBit);
                objSerial3InterfaceCDC.ParityBit  = GetParityBit(interfaceDataStruct.parityBit);
                objSerial3InterfaceCDC.FlowControl= GetFlowControl(interfaceDataStruct.flowControl);
                objSerial3InterfaceCDC.Port       = GetPort(interfaceDataStruct.port);
            }
        }
        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var objSerial3InterfaceCDC = objInterfaceBaseCDC as Serial3InterfaceCDC;
            if (objSerial3InterfaceCDC != null)
            {
                // With a control device enabled, the user's values are overwritten on the caller's
                // CDC object itself, so after the call it shows E_375000, E_8_BIT, E_1_BIT, no
                // parity, RTS off and the Serial 3 port.
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                {
                    objSerial3InterfaceCDC.BaudRate    = eBaudRate.E_375000;
                    objSerial3InterfaceCDC.BitRate     = eBitRate.E_8_BIT;
                    objSerial3InterfaceCDC.StopBit     = eStopBit.E_1_BIT;
                    objSerial3InterfaceCDC.ParityBit   = eParityBit.parityBit_non;
                    objSerial3InterfaceCDC.FlowControl = eFlowControl.flowRTS_OFF;
                    objSerial3InterfaceCDC.Port        = ePort.port_Serial3Port;
                }
                // Conversion to struct codes runs after that override, so the fixed values, not
                // the user's, are stored.
                interfaceDataStruct.baudRate   = GetBaudRate(objSerial3InterfaceCDC.BaudRate);
                interfaceDataStruct.bitRate    = GetBitRate(objSerial3InterfaceCDC.BitRate);
                interfaceDataStruct.stopBit    = GetStopBit(objSerial3InterfaceCDC.StopBit);
                interfaceDataStruct.parityBit  = GetParityBit(objSerial3InterfaceCDC.ParityBit);
                interfaceDataStruct.flowControl= GetFlowControl(objSerial3InterfaceCDC.FlowControl);
                interfaceDataStruct.port       = GetPort(objSerial3InterfaceCDC.Port);
            }
        }

        public override uint GetObjectSize()
        {
            return GetSerialInterfaceObjectSize(ref interfaceDataStruct);
        }
        public override void ReadData(ref BinaryReaderEx br)
        {
            // The struct is read through ref, and the CDC sees the new values only after
            // GetInterfaceData.
            ReadSerialInterfaceData(ref br, ref interfaceDataStruct);
        }
        public override void WriteData(ref BinaryWriterEx bw)
        {
            WriteSerialInterfaceData(ref bw, ref interfaceDataStruct);
        }
    }
}
