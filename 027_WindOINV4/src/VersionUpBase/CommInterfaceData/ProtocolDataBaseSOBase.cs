/*
 * Base protocol record plus shared helpers for the protocol classes. Its own virtual members do
 * nothing except report a size of 4, and subclasses override them. The protected helpers read and
 * write the host protocol struct and a separate extension block in fixed field orders, compute the
 * host struct's size by hand, and fill default values. Each reader must consume fields in exactly
 * the order its writer emits them, or the data after the first mismatch is read at the wrong
 * offsets.
 */
using System;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base class for Protocol Data
    /// </summary>
    public class ProtocolDataBaseSOBase
    {
        public ProtocolDataBaseSOBase()
        {

        }

        #region Methods

        public virtual uint GetObjectSize()
        {
            // The size a class reports when it does not override this method. The base WriteData
            // writes no bytes, so a subclass that stores data should override both.
            return (UInt32)4;
        }

        public virtual void ReadData(BinaryReaderEx binaryReader) 
        {
        }

        public virtual void WriteData(BinaryWriterEx binaryWriter) 
        {
        }

        /// <summary>
        /// Empty hook. Subclasses that need default values override it.
        /// </summary>
        public virtual void SetDefaultProtocolData() 
        {
        }

        /// <summary>
        /// Changes the caller's struct in place, which is why it is passed by ref. Fields not
        /// listed here keep their current values.
        /// </summary>
        protected void SetDefaultCommonProtocolData(ref PROTOCOL_DATA_STRUCT_HOST hostProtocolDataStruct)
        {
            hostProtocolDataStruct.Protocol1 = 1;   // 1:N
            hostProtocolDataStruct.Manufacturer =  29;
            hostProtocolDataStruct.Protocol2 = 1;		// bcc
            hostProtocolDataStruct.RetryCount = 5;
            hostProtocolDataStruct.TimeOut = 20;
            // Turns on the bits at positions 1 and 2 of Mode1N.
            BitOperations.SetBitAtPosition(ref hostProtocolDataStruct.Mode1N, 1, true);
            BitOperations.SetBitAtPosition(ref hostProtocolDataStruct.Mode1N, 2, true);
        }

        /// <summary>
        /// The field order here is the stored layout. It must match ReadProtocol followed by the
        /// rest of ReadProtocolDataStruct, including the two device records, the 16-bit MaxDev1N
        /// and the trailing single bytes.
        /// </summary>
        protected virtual void WriteProtocolDataStruct(BinaryWriterEx bw, PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            bw.WriteByte(protocolDataStruct.ExternalDeviceCommNo);
            bw.WriteByte(protocolDataStruct.Protocol1);
            bw.WriteByte(protocolDataStruct.Manufacturer);
            bw.WriteByte(protocolDataStruct.Protocol2);

            bw.WriteByte(protocolDataStruct.UsePathThrough);
            bw.WriteByte(protocolDataStruct.RetryCount);
            bw.WriteByte(protocolDataStruct.TimeOut);
            bw.WriteByte(protocolDataStruct.TransmitWait);
            bw.WriteByte(protocolDataStruct.Parameter1);
            bw.WriteByte(protocolDataStruct.Parameter2);
            bw.WriteByte(protocolDataStruct.Parameter3);
            bw.WriteByte(protocolDataStruct.Parameter4);
            bw.WriteByte(protocolDataStruct.Mode1N);
            // The padding arrays are written at their current lengths, while GetObjectSize counts
            // 15 entries for Dummy1 and 6 for Dummy2.
            for (int iCounter = 0; iCounter < protocolDataStruct.Dummy1.Length; iCounter++)
            {
                bw.WriteByte(protocolDataStruct.Dummy1[iCounter]);
            }
            // The two device records are written by the shared serialization manager, so their
            // byte layout is set there and must match what ReadDeviceData reads back.
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.ErrorInfoDevice1N);
            SerializationManagerBase.Default.WriteDeviceData(bw, protocolDataStruct.StationErrorInfoDevice1N);
            bw.WriteShort(protocolDataStruct.MaxDev1N);
            for (int iCounterDummy2 = 0; iCounterDummy2 < protocolDataStruct.Dummy2.Length; iCounterDummy2++)
            {
                bw.WriteByte(protocolDataStruct.Dummy2[iCounterDummy2]);
            }
            bw.WriteByte(protocolDataStruct.Dummy3);
            bw.WriteByte(protocolDataStruct.HostKind);
            bw.WriteByte(protocolDataStruct.DeviceStatement);
            bw.WriteByte(protocolDataStruct.Dummy);
        }

        /// <summary>
        /// Writes eight values in a fixed order: three signed, four unsigned, then a signed padding
        /// value. ReadExtensionData must read them back in the same order.
        /// </summary>
        protected virtual void WriteExtensionData(BinaryWriterEx bw, EXTENSION_DATA_STRUCT extensionDataStruct)
        {
            bw.WriteInt(extensionDataStruct.timeOut);
            bw.WriteInt(extensionDataStruct.portNo);
            bw.WriteInt(extensionDataStruct.processingInterval);
            bw.WriteUInt(extensionDataStruct.clientAddress1);
            bw.WriteUInt(extensionDataStruct.clientAddress2);
            bw.WriteUInt(extensionDataStruct.clientAddress3);
            bw.WriteUInt(extensionDataStruct.clientAddress4);
            bw.WriteInt(extensionDataStruct.dummy);
        }

        protected virtual void ReadProtocolDataStruct(BinaryReaderEx br, ref PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            //while reading HostProtocol as PROTOCOL_DATA_STRUCT_HOST
            //this info will always be there. (Not optional)
            //So, directly call HostData protocol structure read
            ReadProtocol(br, ref protocolDataStruct);

            protocolDataStruct.UsePathThrough = br.ReadByte();
            protocolDataStruct.RetryCount = br.ReadByte();
            protocolDataStruct.TimeOut = br.ReadByte();
            protocolDataStruct.TransmitWait = br.ReadByte();
            protocolDataStruct.Parameter1 = br.ReadByte();
            protocolDataStruct.Parameter2 = br.ReadByte();
            protocolDataStruct.Parameter3 = br.ReadByte();
            protocolDataStruct.Parameter4 = br.ReadByte();
            protocolDataStruct.Mode1N = br.ReadByte();
            // Dummy1, and later Dummy2, are filled in place, so their current lengths decide how
            // many bytes are consumed.
            for (int iCounter = 0; iCounter < protocolDataStruct.Dummy1.Length; iCounter++)
            {
                protocolDataStruct.Dummy1[iCounter] = br.ReadByte();
            }
            protocolDataStruct.ErrorInfoDevice1N = SerializationManagerBase.Default.ReadDeviceData(br, true);
            protocolDataStruct.StationErrorInfoDevice1N = SerializationManagerBase.Default.ReadDeviceData(br, true);
            protocolDataStruct.MaxDev1N = br.ReadShort();
            for (int iCounterDummy2 = 0; iCounterDummy2 < protocolDataStruct.Dummy2.Length; iCounterDummy2++)
            {
                protocolDataStruct.Dummy2[iCounterDummy2] = br.ReadByte();
            }
            protocolDataStruct.Dummy3 = br.ReadByte();
            protocolDataStruct.HostKind = br.ReadByte();
            protocolDataStruct.DeviceStatement = br.ReadByte();
            protocolDataStruct.Dummy = br.ReadByte();
        }

        /// <summary>
        /// Reads only the four leading fields. ReadProtocolDataStruct relies on this consuming
        /// exactly those bytes before it reads the rest, so an override must keep that.
        /// </summary>
        protected virtual void ReadProtocol(BinaryReaderEx br, ref PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            protocolDataStruct.ExternalDeviceCommNo = br.ReadByte();
            protocolDataStruct.Protocol1 = br.ReadByte();
            protocolDataStruct.Manufacturer = br.ReadByte();
            protocolDataStruct.Protocol2 = br.ReadByte();
        }

        /// <summary>
        /// Mirrors WriteExtensionData field for field, reading each value as a 32-bit integer.
        /// </summary>
        protected virtual void ReadExtensionData(BinaryReaderEx br, ref EXTENSION_DATA_STRUCT extensionDataStruct)
        {
            extensionDataStruct.timeOut = br.ReadInt32();
            extensionDataStruct.portNo = br.ReadInt32();
            extensionDataStruct.processingInterval = br.ReadInt32();
            extensionDataStruct.clientAddress1 = br.ReadUInt();
            extensionDataStruct.clientAddress2 = br.ReadUInt();
            extensionDataStruct.clientAddress3 = br.ReadUInt();
            extensionDataStruct.clientAddress4 = br.ReadUInt();
            extensionDataStruct.dummy = br.ReadInt32();
        }

        /// <summary>
        /// Sums the host struct's field sizes by hand instead of taking the marshalled size of the
        /// whole struct, and then adds a fixed 32. That 32 equals eight 4-byte values, the count
        /// WriteExtensionData writes. Dummy1 is counted as 15 entries and Dummy2 as 6, and element
        /// [0] is read only for its size, so both arrays must be non-empty. The device records
        /// count as their marshalled size.
        /// </summary>
        protected virtual uint GetObjectSize(PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            return (UInt32)(Marshal.SizeOf(protocolDataStruct.ExternalDeviceCommNo) +
                Marshal.SizeOf(protocolDataStruct.Protocol1) +
                Marshal.SizeOf(protocolDataStruct.Manufacturer) +
                Marshal.SizeOf(protocolDataStruct.Protocol2) +
                Marshal.SizeOf(protocolDataStruct.UsePathThrough) +
                Marshal.SizeOf(protocolDataStruct.RetryCount) +
                Marshal.SizeOf(protocolDataStruct.TimeOut) +
                Marshal.SizeOf(protocolDataStruct.TransmitWait) +
                Marshal.SizeOf(protocolDataStruct.Parameter1) +
                Marshal.SizeOf(protocolDataStruct.Parameter2) +
                Marshal.SizeOf(protocolDataStruct.Parameter3) +
                Marshal.SizeOf(protocolDataStruct.Parameter4) +
                Marshal.SizeOf(protocolDataStruct.Mode1N) +
                Marshal.SizeOf(protocolDataStruct.Dummy1[0]) * 15 +
                Marshal.SizeOf(protocolDataStruct.ErrorInfoDevice1N) +
                Marshal.SizeOf(protocolDataStruct.StationErrorInfoDevice1N) +
                Marshal.SizeOf(protocolDataStruct.MaxDev1N) +
                Marshal.SizeOf(protocolDataStruct.Dummy2[0]) * 6 +
                Marshal.SizeOf(protocolDataStruct.Dummy3) +
                Marshal.SizeOf(protocolDataStruct.HostKind) +
                Marshal.SizeOf(protocolDataStruct.DeviceStatement) +
                Marshal.SizeOf(protocolDataStruct.Dummy) + 32);
        }

        /// <summary>
        /// Reads nothing from br. It only sets fixed values on the fields after the four leading
        /// ones. ExternalDeviceCommNo, Protocol1, Manufacturer, Protocol2, Dummy1, Dummy2, Dummy3,
        /// HostKind and Dummy keep whatever they held before.
        /// </summary>
        protected void ReadProtocolDataStructForNotUse(BinaryReaderEx br, ref PROTOCOL_DATA_STRUCT_HOST protocolDataStruct)
        {
            //UsePathThrough = 0, RetryCount = 5, TimeOut =20 fixed values are used in UI, It does not support Configuration to User.
            protocolDataStruct.UsePathThrough = 0;
            protocolDataStruct.RetryCount = 5;
            protocolDataStruct.TimeOut = 20;
            protocolDataStruct.TransmitWait = 0;
            protocolDataStruct.Parameter1 = 0;
            protocolDataStruct.Parameter2 = 0;
            protocolDataStruct.Parameter3 = 0;
            protocolDataStruct.Parameter4 = 0;
            // 6 is binary 110.
            protocolDataStruct.Mode1N = 6;
            // Both device records are replaced with new instances rather than changed in place.
            protocolDataStruct.ErrorInfoDevice1N = new DEVICE_STRUCT(true);
            protocolDataStruct.StationErrorInfoDevice1N = new DEVICE_STRUCT(true);
            protocolDataStruct.MaxDev1N = 0;
            protocolDataStruct.DeviceStatement = 0;
        }
        #endregion
    }
}
