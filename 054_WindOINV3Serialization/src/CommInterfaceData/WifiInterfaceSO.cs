/*
 * WifiInterfaceSO keeps one INTERFACE_DATA_STRUCT_WIFI and moves it between a binary stream and a
 * WifiInterfaceCDC. ReadData and WriteData walk the struct's fields in one fixed order, starting
 * with the byte arrays and then the integers, so the two methods must list fields identically.
 * GetInterfaceData and SetInterfaceData exchange only the SSID, password, IP address, subnet mask,
 * default gateway and maintenance port, turning the byte arrays into ASCII strings and back. Every
 * other field keeps the value last read from the stream.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using System.Text;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;


namespace WindOINV3.Serialization.CommInterfaceData
{
    public class WifiInterfaceSO : InterfaceBaseSO
    {
        /// <summary>
        /// The read loops take their byte counts from the lengths of the arrays in this struct, so
        /// those lengths fix each text field's size in the stream.
        /// </summary>
        P2FStructure.INTERFACE_DATA_STRUCT_WIFI interfaceDataStruct;
        public WifiInterfaceSO()
        {
            interfaceDataStruct = new P2FStructure.INTERFACE_DATA_STRUCT_WIFI(true);
            this.communicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_WIFI;
        }

        public override void ReadData(ref BinaryReaderEx binaryReader)
        {
            // Each array is filled one byte at a time to its full length, in the order WriteData
            // writes them.
            for (int ii = 0; ii < interfaceDataStruct.SSID.Length; ii++)
            {
                interfaceDataStruct.SSID[ii] = binaryReader.ReadByte();
            }

            // CertificateMethod is kept only in the struct; no CDC property receives it.
            interfaceDataStruct.CertificateMethod = binaryReader.ReadByte();

            for (int ii = 0; ii < interfaceDataStruct.CountryCode.Length; ii++)
            {
                interfaceDataStruct.CountryCode[ii] = binaryReader.ReadByte();
            }

            // Dummy1 is read and written like any other field, so the fields after it keep their
            // positions.
            interfaceDataStruct.Dummy1 = binaryReader.ReadByte();

            for (int ii = 0; ii < interfaceDataStruct.WifiPassword.Length; ii++)
            {
                interfaceDataStruct.WifiPassword[ii] = binaryReader.ReadByte();
            }

            for (int ii = 0; ii < interfaceDataStruct.ID.Length; ii++)
            {
                interfaceDataStruct.ID[ii] = binaryReader.ReadByte();
            }

            // From here on the fields are integers, and each read method pairs with the write of
            // the same type at the same place in WriteData.
            interfaceDataStruct.DataLinkLayerInformation = binaryReader.ReadInt32();
            
            interfaceDataStruct.IPAddress       = binaryReader.ReadUInt32();
            interfaceDataStruct.SubNetMask      = binaryReader.ReadUInt32();
            interfaceDataStruct.DefaultGateway  = binaryReader.ReadUInt32();

            interfaceDataStruct.DHCP  = binaryReader.ReadByte();
            interfaceDataStruct.ConnectSpeed = binaryReader.ReadByte();
            interfaceDataStruct.MaintenancePortNumber = binaryReader.ReadUShort();
            interfaceDataStruct.ForExtensionNIC = binaryReader.ReadInt32();
            interfaceDataStruct.PreferredDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.AlternateDNSServer = binaryReader.ReadUInt32();
            interfaceDataStruct.Dummy2 = binaryReader.ReadInt32();

        }
        public override void WriteData(ref BinaryWriterEx binaryWriter)
        {
            // The field order matches ReadData exactly, so a field added or moved in one method
            // must be changed in the other.
            binaryWriter.Write(interfaceDataStruct.SSID);
            binaryWriter.WriteByte(interfaceDataStruct.CertificateMethod);
            binaryWriter.Write(interfaceDataStruct.CountryCode);
            binaryWriter.WriteByte(interfaceDataStruct.Dummy1);
            binaryWriter.Write(interfaceDataStruct.WifiPassword);
            binaryWriter.Write(interfaceDataStruct.ID);
            binaryWriter.WriteInt(interfaceDataStruct.DataLinkLayerInformation);

            binaryWriter.WriteUInt(interfaceDataStruct.IPAddress);
            binaryWriter.WriteUInt(interfaceDataStruct.SubNetMask);
            binaryWriter.WriteUInt(interfaceDataStruct.DefaultGateway);
            binaryWriter.WriteByte(interfaceDataStruct.DHCP);
            binaryWriter.WriteByte(interfaceDataStruct.ConnectSpeed);
            binaryWriter.WriteUShort(interfaceDataStruct.MaintenancePortNumber);
            binaryWriter.WriteInt(interfaceDataStruct.ForExtensionNIC);
            binaryWriter.WriteUInt(interfaceDataStruct.PreferredDNSServer);
            binaryWriter.WriteUInt(interfaceDataStruct.AlternateDNSServer);
            binaryWriter.WriteInt(interfaceDataStruct.Dummy2);

        }
        public override void GetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var objWifiInterfaceCDC = objInterfaceBaseCDC as WifiInterfaceCDC;
            if (objWifiInterfaceCDC != null)
            {
                //Convert byte[] to string
                objWifiInterfaceCDC.SSID                    = Encoding.ASCII.GetString(interfaceDataStruct.SSID).TrimEnd('\0');
                // TrimEnd removes only trailing zero bytes, so the padding after the text is
                // dropped but a zero inside it stays; for example, bytes 'a','b',0,0 give "ab",
                // and ASCII decoding turns bytes above 127 into '?'.
                objWifiInterfaceCDC.WifiPassword            = Encoding.ASCII.GetString(interfaceDataStruct.WifiPassword).TrimEnd('\0');
                // Only these four numeric fields reach the CDC, and DHCP, the DNS servers and the
                // rest stay untouched in the struct.
                objWifiInterfaceCDC.IPAddress               = interfaceDataStruct.IPAddress;
                objWifiInterfaceCDC.SubNetMask              = interfaceDataStruct.SubNetMask;
                objWifiInterfaceCDC.DefaultGateway          = interfaceDataStruct.DefaultGateway;
                objWifiInterfaceCDC.MaintenancePortNumber   = interfaceDataStruct.MaintenancePortNumber;
            }
        }
        public override void SetInterfaceData(InterfaceBaseCDC objInterfaceBaseCDC)
        {
            var objWifiInterfaceCDC = objInterfaceBaseCDC as WifiInterfaceCDC;
            if (objWifiInterfaceCDC != null)
            {
                //Convert string to byte[]
                byte[] byteArrayConvertedBytes = Encoding.ASCII.GetBytes(objWifiInterfaceCDC.SSID);
                // The array is cleared before the new text is copied, so bytes past it are zero;
                // a text longer than the destination array makes BlockCopy throw.
                Array.Clear(interfaceDataStruct.SSID, 0, interfaceDataStruct.SSID.Length);
                Buffer.BlockCopy( //src, src offset, dest, dst offset, length               
                    byteArrayConvertedBytes,                    //source
                    0,                                          //source offset
                    interfaceDataStruct.SSID,                   //destination   
                    0,                                          //destination offset 
                    byteArrayConvertedBytes.Length);

                //Convert string to byte[]
                byte[] byteArrayConvertedBytes1 = Encoding.ASCII.GetBytes(objWifiInterfaceCDC.WifiPassword);
                // Clearing first matters for the password too: writing "abc" over a stored
                // "secret12" would otherwise leave "abcret12" in the array, and GetInterfaceData
                // would decode the old tail.
                Array.Clear(interfaceDataStruct.WifiPassword, 0, interfaceDataStruct.WifiPassword.Length);
                // Unlike the SSID copy, the length is capped at the array size, so a longer
                // password is cut short silently instead of throwing; ASCII encoding has already
                // turned non-ASCII characters into '?'.
                Buffer.BlockCopy(
                    byteArrayConvertedBytes1,
                    0,
                    interfaceDataStruct.WifiPassword,
                    0,
                    Math.Min(byteArrayConvertedBytes1.Length, interfaceDataStruct.WifiPassword.Length));
                // The casts narrow the CDC values to the struct's widths, so a maintenance port
                // above 65535 keeps only its low 16 bits.
                interfaceDataStruct.IPAddress               = (uint)objWifiInterfaceCDC.IPAddress;
                interfaceDataStruct.SubNetMask              = (uint)objWifiInterfaceCDC.SubNetMask;
                interfaceDataStruct.DefaultGateway          = (uint)objWifiInterfaceCDC.DefaultGateway;
                interfaceDataStruct.MaintenancePortNumber   = (ushort)objWifiInterfaceCDC.MaintenancePortNumber;

            }
        }
        /// <summary>
        /// Marshal.SizeOf returns the struct's marshalled size, taken from its type layout rather
        /// than by counting what WriteData writes.
        /// </summary>
        public override uint GetObjectSize()
        {
            return (uint)(Marshal.SizeOf(interfaceDataStruct));
        }

    }
}
