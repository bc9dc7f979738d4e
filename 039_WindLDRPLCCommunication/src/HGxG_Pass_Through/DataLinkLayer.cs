/*
 * Frames a network-layer message for a serial line and unwraps received frames. Encode computes a
 * CRC over the raw payload, doubles every DLE byte, and wraps the result in DLE STX ... DLE ETX
 * followed by the CRC high and low bytes. Decode checks the leader and trailer, recomputes the CRC
 * on the bytes between them, and returns the payload with DLE doubling removed. CalculateCRC folds
 * ETX in after the data, so the checksum also covers the trailer's ETX.
 */
using System;
using System.Collections.Generic;

using WindLDR.Globals.Functions;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    class DataLinkLayer : IPacket
    {
        private IPacket packet;

        #region Constants
        private const byte DLE = 0x10;
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const UInt16 CRC_INITIALIZED_VALUE = 0xFFFF;
        private const UInt16 CRC_POLYNOMIAL_VALUE = 0x1021;
        #endregion Constants

        public DataLinkLayer()
        {
        }

        public List<byte> Encode(List<byte> dataToBeSent)
        {
            List<byte> packet = new List<byte>(dataToBeSent);
            UInt16 crc = CalculateCRC(packet);
            // byteCrc[0] is the low byte and byteCrc[1] the high byte. The frame appends the high
            // byte first, so a CRC of 0x1234 ends the frame with 12 34.
            byte[] byteCrc = new byte[2] { (byte)(crc), (byte)((crc & 0xFF00) >> (int)8) };
            // The CRC above was taken before escaping, so it covers the unescaped bytes.
            packet = EncodeDLE(dataToBeSent);
            // The resulting layout is 10 02, escaped payload, 10 03, CRC high, CRC low; an empty
            // payload gives six bytes.
            packet.Insert(0, DLE);
            packet.Insert(1, STX);
            packet.Add(DLE);
            packet.Add(ETX);
            packet.Add(byteCrc[1]);
            packet.Add(byteCrc[0]);

            return packet;
        }

        public List<byte> Decode(List<byte> dataToDecode)
        {
            List<byte> refinedData = new List<byte>(dataToDecode);
            bool result = true;
            int count = refinedData.Count; // minimum 6 bytes
            if (count < 6)
            {
                result = false;
            }

            // The received CRC is built from the last two bytes through MakeWord, before those
            // bytes are removed.
            int crcValue = GlobalFunctions.MakeWord(refinedData[count - 1], refinedData[count - 2]);
            if (/* Check whether leader is 0x10 0x02*/!result || refinedData[0] != 0x10 || refinedData[1] != 0x02  /* Check whether Trailer is 0x10 0x03*/ || (refinedData[count - 4] != 0x10 || refinedData[count - 3] != 0x03))
            {
                result = false;
            }
            else
            {
                try
                {
                    // The trailer and CRC are removed first, while the count-based offsets are
                    // still valid; the two leader bytes go next.
                    refinedData.RemoveRange(count - 4, 4);
                    refinedData.RemoveRange(0, 2);
                    // This CRC runs over the payload as received, before DecodeDLE is applied.
                    UInt16 tempCrc = CalculateCRC(refinedData);
                    if (crcValue != tempCrc)
                    {
                        result = false;
                    }
                }
                catch
                {
                    result = false;
                }
            }
            // The unescaped payload is returned whatever value result holds.
            refinedData = DecodeDLE(refinedData);
            return refinedData;
        }

        private UInt16 CalculateCRC(List<byte> data)
        {
            int count = 0;
            int length = data.Count;
            UInt32 temp = 0;
            // Starts from 0xFFFF. Each byte is XORed into the low eight bits, then eight right
            // shifts follow, and each shift XORs in 0x1021 whenever the bit shifted out was 1.
            UInt32 result = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                result = (UInt16)((result & 0xFF00) | (0xFF & (result ^ data[i])));
                for (count = 0; count < 8; count++)
                {
                    temp = result & 0x01;
                    result >>= 1;
                    if (temp == 0x1)
                    {
                        result ^= 0x1021;
                    }
                }
            }
            // ETX (0x03) is processed as one more byte, giving the same CRC as if ETX had been
            // appended to the data.
            result = (UInt16)((result & 0xFF00) | (0xFF & (result ^ 0x03)));
            for (count = 0; count < 8; count++)
            {
                temp = result & 0x01;
                result >>= 1;
                if (0x1 == temp)
                {
                    result ^= 0x1021;
                }
            }
            return (UInt16)result;
        }

        /// <summary>
        /// If the DLE character is needed to be sent as part of the data, then
        /// it has to be sent twice. 
        /// Refer to the Table No. 4 in XB Serial Protocol Sessions Manual
        /// </summary>
        /// <param name="dataToBeSent"></param>
        /// <returns></returns>
        private List<byte> EncodeDLE(List<byte> dataToBeSent)
        {
            List<byte> encodedData = new List<byte>(2048);
            encodedData.AddRange(dataToBeSent);
            for (int i = 0; i < encodedData.Count; i++)
            {
                if (encodedData[i] == DLE)
                {
                    // Same insert-and-skip as in the application layer: 41 10 42 becomes 41 10 10
                    // 42.
                    encodedData.Insert(i++, DLE);
                }
            }
            return encodedData;
        }

        /// <summary>
        /// If DLE character is received, then decode it and send the list 
        /// without double DLE character.
        /// </summary>
        /// <param name="dataReceived"></param>
        /// <returns></returns>
        private List<byte> DecodeDLE(List<byte> dataReceived)
        {
            List<byte> decodedData = new List<byte>(2048);
            decodedData.AddRange(dataReceived);
            for (int i = 0; i < decodedData.Count; i++)
            {
                // Removing at i and then stepping past the shifted byte turns 10 10 into 10; a
                // single 10 is dropped.
                if (decodedData[i] == DLE)
                {
                    decodedData.RemoveAt(i);
                }
            }
            return decodedData;
        }
    }
}
