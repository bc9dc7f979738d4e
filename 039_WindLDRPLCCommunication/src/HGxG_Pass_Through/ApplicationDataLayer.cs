/*
 * Builds and checks the application header that wraps each pass-through payload, using one
 * transaction number shared by every instance. Encode puts the transaction number, classification,
 * content ID and format version in front of the caller's data, and adds control bytes for
 * pass-through content. Decode checks the same leading fields of a reply and strips them.
 * ValidateTNSID accepts a reply whose number is one below the current value, so the shared number
 * must be advanced once after the request is encoded and before its reply is decoded.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    class ApplicationDataLayer : IPacket
    {
        internal enum ContentID
        {
            ControlCommands = 0,
            Maintenance,
            OILink,
            PassThrough
        }
        
        internal enum Classification
        {
            ControlCommands = 0,
            Display,
            PLC
        }

        internal enum Command
        {
            CommandCode = 0,
            ErrorCode
        }
        
        internal enum Direction
        {
            HGxG = 0,
            PCToPLC,
            PLCToPC
        }

        /// <summary>
        /// These values (0x01, 0x02 and 0x20) are the first-byte values Encode tests when it
        /// chooses the pass-through control bytes.
        /// </summary>
        public enum ControlCode
        {
            DisableHostCommunication = 0x01,
            EnableHostCommunication,
            GetCommunicationSettings = 0x20
        }

        private const byte ApplicationDataformatVersion = 0x01;
        private const byte DriverNo = 0x00;
        private const byte Reserved = 0x00;
        /// <summary>
        /// Set by the constructor. Written as the second and third header bytes, and a reply must
        /// carry the same values in those positions.
        /// </summary>
        private Classification classification = Classification.Display;
        private ContentID contentID = ContentID.PassThrough;
        public const byte DLE = 0x10;

        public ApplicationDataLayer(Classification classification, ContentID contentID)
        {
            this.classification = classification;
            this.contentID = contentID;
        }

        public List<byte> Decode(List<byte> dataToDecode)
        {
            // Works on a copy, so the caller's list is untouched; every rejection returns null.
            List<byte> localdata = new List<byte>(dataToDecode);
            // The four fixed header bytes plus at least one more byte are required.
            if (localdata.Count < 5)
            {
                localdata = null;
            }
            else
            {
                int index = 0;
                byte TNSID = localdata[index++];
                if (!ValidateTNSID(TNSID) ||
                    localdata[index++] != (byte)classification ||
                    localdata[index++] != (byte)contentID ||
                    localdata[index++] != ApplicationDataformatVersion)
                {
                    localdata = null;
                }
                else
                {
                    try
                    {
                        switch (contentID)
                        {
                            case ContentID.ControlCommands:
                                break;
                            case ContentID.Maintenance:
                                break;
                            case ContentID.PassThrough:
                                // Pass-through replies carry six more header bytes: driver number,
                                // a reserved byte, a flag byte checked against the reply's last
                                // byte, and three reserved bytes, so ten bytes are removed in all.
                                // Once localdata is set to null, the next index access throws and
                                // the catch returns null.
                                if (localdata[index++] != DriverNo || localdata[index++] != Reserved)
                                {
                                    localdata = null;
                                }

                                int last = localdata.Count - 1;
                                // A reply ending in 0x01 or 0x02 must hold 0x00 in the flag
                                // position; any other ending requires 0x02 there.
                                if (localdata[last] == 0x02 || localdata[last] == 0x01)
                                {
                                    if (localdata[index++] != Reserved)
                                    {
                                        localdata = null;
                                    }
                                }
                                else
                                {
                                    if (localdata[index++] != 0x02)
                                    {
                                        localdata = null;
                                    }
                                }
                                if (localdata[index++] != Reserved || localdata[index++] != Reserved || localdata[index++] != Reserved)
                                {
                                    localdata = null;
                                }

                                break;
                        }

                        // At this point index counts exactly the header bytes read, so only the
                        // payload remains. For control-command and maintenance content, only the
                        // four fixed bytes are removed.
                        localdata.RemoveRange(0, index);
                    }
                    catch
                    {
                        localdata = null;
                    }
                }
            }
            return localdata;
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
            // Each DLE gets a second DLE inserted before it. The post-increment plus the loop step
            // move past the pair, so the inserted byte is not escaped again; for example, 41 10 42
            // becomes 41 10 10 42.
            List<byte> encodedData = new List<byte>(2048);
            encodedData.AddRange(dataToBeSent);
            for (int i = 0; i < encodedData.Count; i++)
            {
                if (encodedData[i] == DLE)
                {
                    encodedData.Insert(i++, DLE);
                }
            }
            return encodedData;
        }

        /// <summary>
        /// If DLE character is received, then decode it and send the dataList 
        /// without double DLE character.
        /// </summary>
        /// <param name="dataReceived"></param>
        /// <returns></returns>
        private List<byte> DecodeDLE(List<byte> dataReceived)
        {
            List<byte> decodedData = new List<byte>(2048);
            decodedData.AddRange(dataReceived);
            // Removing the first DLE of a pair shifts the second into position i, and the loop
            // step then passes over it, so 10 10 41 becomes 10 41. A lone DLE is dropped entirely.
            for (int i = 0; i < decodedData.Count; i++)
            {
                if (decodedData[i] == DLE)
                {
                    decodedData.RemoveAt(i);
                }
            }
            return decodedData;
        }

        public List<byte> Encode(List<byte> dataToBeSent)
        {
            List<byte> encodedData = new List<byte>(2048);

            // The current shared transaction number goes first; Encode does not advance it.
            encodedData.Add(transactionID);
            encodedData.Add((byte)classification);
            encodedData.Add((byte)contentID);
            encodedData.Add(ApplicationDataformatVersion);

            switch (contentID)
            {
                case ContentID.ControlCommands :
                    break;
                case ContentID.Maintenance :
                    break;
                case ContentID.PassThrough :
                    // Pass-through data whose first byte is 0x20 gets no extra bytes. Otherwise,
                    // data starting with 0x01 or 0x02 gets 01 00 00 and all other data gets 00 00
                    // 01, followed in both cases by three reserved zeros. The list must be
                    // non-empty here, or the indexing throws.
                    if (dataToBeSent[0] != 0x20)
                    {
                        if (dataToBeSent[0] == 0x02 || dataToBeSent[0] == 0x01)
                        {
                            encodedData.Add(0x01);
                            encodedData.Add(Reserved);
                            encodedData.Add(Reserved);
                        }
                        else
                        {
                            encodedData.Add(Reserved);
                            encodedData.Add(Reserved);
                            encodedData.Add(0x01);
                        }
                        encodedData.AddRange(new byte[3] { Reserved, Reserved, Reserved });
                    }
                    break;
            }
            // The caller's data always follows the header, so the result is at least four bytes
            // longer than the input.
            encodedData.AddRange(dataToBeSent);

            return encodedData;
        }
        /// <summary>
        /// A reply number is accepted when it is one below the current transaction number, for
        /// example 0x04 while the current value is 0x05. At 0x01, both 0xFF (the value before the
        /// wrap) and 0x01 pass. At 0x11, 0x0F passes because IncrementTransactionID skips 0x10.
        /// </summary>
        private bool ValidateTNSID(byte value)
        {
            bool result = false;
            byte temp = (byte)value;
            if (transactionID == 0x01)
            {
                if (temp == 0xFF || temp == 0x01)
                {
                    result = true;
                }
            }
            else if (temp == transactionID - 0x01)
            {
                result = true;
            }
            else if (temp == 0x0F && transactionID == 0x11)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Static, so every instance and every layer stack shares one sequence; it starts at 0x01.
        /// </summary>
        private static byte transactionID = 0x01;
        public static void IncrementTransactionID()
        {
            // Byte addition wraps, so 0xFF becomes 0x00 and is then moved on to 0x01. Likewise
            // 0x0F becomes 0x10, the DLE value, and is moved on to 0x11, so this method never
            // produces zero or 0x10.
            transactionID += 0x01;
            if (transactionID == 0x00)
            {
                transactionID = 0x01;
            }
            if (transactionID == 0x10)
            {
                transactionID += 0x01;
            }
        }

        /// <summary>
        /// Stores the value as given, without the skips that IncrementTransactionID applies, so
        /// 0x00 or 0x10 can be set here.
        /// </summary>
        public static void SetTransactionID(byte value)
        {
            transactionID = value;
        }
    }
}
