/*
 * Adds and checks the fourteen-byte network header that carries the protocol version, total size
 * and device and network numbers. Encode appends the header with zero size bytes; UpdateSizeField
 * later writes the real length once the application data has been appended. Decode accepts a reply
 * only if every header field matches what this side expects, and then returns the bytes after the
 * header.
 */
using System;
using System.Collections.Generic;

using WindLDR.Globals.Functions;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    class NetworkLayer : IPacket
    {
        public const byte ProtocolFrameVersion = 0x01;
        private byte destinationDeviceNumber = 0x00;
        private const byte Reserved = 0x00;
        /// <summary>
        /// Encode writes destination then source at offsets 4 and 5, while Decode expects source
        /// then destination at those same offsets.
        /// </summary>
        private byte sourceDeviceNumber = 0x01;
        private byte forwardNetworkNumber = 0x00;
        private byte forwardDeviceNumber = 0x00;
        private byte senderNetworkNumber = 0x00;
        private byte senderDeviceNumber = 0x00; 

        public NetworkLayer()
        {
        }

        public List<byte> Encode(List<byte> dataToBeSent)
        {
            // The collection initializer adds its items after copying dataToBeSent, so the header
            // follows any input bytes; Packet passes an empty list, so the header starts the
            // frame.
            List<byte> encodedData = new List<byte>(dataToBeSent) { ProtocolFrameVersion, Reserved };
            // These two zeros hold the size until UpdateSizeField fills it in.
            encodedData.AddRange(new byte[2] { Reserved, Reserved });
            encodedData.Add(destinationDeviceNumber);
            encodedData.Add(sourceDeviceNumber);
            encodedData.Add(forwardNetworkNumber);
            encodedData.Add(forwardDeviceNumber);
            encodedData.Add(senderNetworkNumber);
            encodedData.Add(senderDeviceNumber);
            // Header total: two version/reserved bytes, two size bytes, six device and network
            // bytes and four reserved bytes, making 14.
            encodedData.AddRange(new byte[4] { Reserved, Reserved, Reserved, Reserved });
            return encodedData;
        }

        public List<byte> Decode(List<byte> dataToDecode)
        {
            UInt16 length = (UInt16)dataToDecode.Count;
            if (length < 14)
            {
                return null;
            }
            int index = 0;
            bool result = true;
            if (dataToDecode[index++] != ProtocolFrameVersion || dataToDecode[index++] != Reserved)
            {
                result = false;
            }
            else
            {
                byte sizeHighByte = dataToDecode[index++];
                // The size field is built from bytes 2 and 3 through MakeWord and must equal the
                // whole received length, header included.
                if (length != GlobalFunctions.MakeWord(dataToDecode[index++], sizeHighByte))
                {
                    result = false;
                }
                else if (dataToDecode[index++] != sourceDeviceNumber || dataToDecode[index++] != destinationDeviceNumber)
                {
                    result = false;
                }
                else if (dataToDecode[index++] != forwardNetworkNumber || dataToDecode[index++] != forwardDeviceNumber)
                {
                    result = false;
                }
                else if (dataToDecode[index++] != senderNetworkNumber || dataToDecode[index++] != senderDeviceNumber)
                {
                    result = false;
                }
                else if (dataToDecode[index++] != Reserved || dataToDecode[index++] != Reserved || dataToDecode[index++] != Reserved || dataToDecode[index++] != Reserved)
                {
                    result = false;
                }
            }
            List<byte> data = null;
            if (result)
            {
                data = new List<byte>(dataToDecode);               
                try
                {
                    // index is 14 here, so only the application-layer bytes are returned.
                    data.RemoveRange(0, index);
                }
                catch
                {
                    data = null;
                }
            }
            return data;
        }

        public void UpdateSizeField(List<byte> data)
        {
            // Stores the whole list's length, header included, with the high byte at offset 2 and
            // the low byte at offset 3. For example, 14 header bytes plus 20 data bytes gives 00
            // 22. The header must already sit at the start of the list.
            int length = data.Count;
            data[2] = (byte)((length & 0xFF00) >> 8);
            data[3] = (byte)(length & 0x00FF);
        }
    }
}
