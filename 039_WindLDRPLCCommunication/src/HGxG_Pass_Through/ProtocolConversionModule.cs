/*
 * Wraps data for the connection in hgDevice into Packet objects, writes them, then reads and
 * decodes the replies. The connection is held in a static field that every constructor overwrites,
 * so all instances and the static methods (host suspend/resume, packet splitting) use whichever
 * connection was passed last. Instance send/decode methods rely on the packet built by the
 * data-taking constructors. Helper methods build their own packets for reading communication
 * settings, sending the AC baud-rate command and toggling host communication. Each complete write
 * advances the application layer's transaction ID, and each read asks for 24 bytes more than the
 * expected payload. BreakIntoPackets splits a raw stream either by DLE framing or by a length
 * field, depending on the connection type.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Text;
using System.Threading;

using WindLDR.Serialization;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Objects;
namespace WindLDR.PLCCommunication.HGxG_Pass_Through
{
    internal class ProtocolConversionModule
    {
        /// <summary>
        /// Static, so it is shared by every instance and by the static methods; each constructor
        /// replaces it, and all sends, reads and BreakIntoPackets use the latest one.
        /// </summary>
        private static WindLDR.CommonInterfaces.IConnection hgDevice;
        /// <summary>
        /// Set only by the constructors that take data; the connection-only constructor leaves it
        /// null, so DispatchPacket*, GetDecodedReply, DecodeReply and PacketToPLC need one of the
        /// other constructors.
        /// </summary>
        private IPacket packetToPLC;

        /// <summary>
        /// These bytes are ASCII characters rather than binary values: 70 is 'F' and 48 is '0', so
        /// the AC command carries the text "00FF".
        /// </summary>
        private const byte OrderHighByte = 70;	    //fixed as "FF"h
        private const byte OrderLowByte = 70;		//fixed as "FF"h
        private const byte DeviceNumberHighByte = 48;//not using this byte its fixed as "00"h
        private const byte DeviceNumberLowByte = 48;//not using this byte its fixed as "00"h

        /// <summary>
        /// Header plus footer is 24, the amount GetReplyFromHGDevice adds to every requested read
        /// size; here it is also used as a list capacity in GetCommunicationSettingsData.
        /// </summary>
        private const int NumberOfHeaderBytes = 20;
        private const int NumberOfFooterBytes = 4;
        /// <summary>
        /// Expected AC reply payload; after the 24 header and footer bytes are added, the read asks
        /// for 30.
        /// </summary>
        public const int NoOfBytesExpectedForACCommand = 6;
        /// <summary>
        /// Read size used by GetCommunicationSettings; it becomes 1048 once the 24 header and
        /// footer bytes are added.
        /// </summary>
        private const int ApplicationDataSize = 1024;

        /// <summary>
        /// Sent as the second byte of the settings request; nothing in this class changes it from
        /// 0x00.
        /// </summary>
        private byte networkNumber = 0x00;
        /// <summary>
        /// Accumulates the NG and error counts recorded by VerifyReply.
        /// </summary>
        protected PLCCommunicationException communicationError = new PLCCommunicationException();
        private WindLDR.Globals.ResourceManagement.XMLResourceManager xmlResourceManager;
        /// <summary>
        /// The only rates ACCommandData maps to a code (0x01 to 0x05); any other value gets code
        /// 0x00.
        /// </summary>
        enum BaudRate
        {
            Baud9600 = 9600,
            Baud19200 = 19200,
            Baud38400 = 38400,
            Baud57600 = 57600,
            Baud115200 = 115200
        }

        public ProtocolConversionModule(WindLDR.CommonInterfaces.IConnection connection)
        {
            hgDevice = connection;
            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// The content ID depends on the display type: an FT1A display gets Maintenance and
        /// anything else gets PassThrough, with the Display classification either way. Also
        /// overwrites the shared static connection.
        /// </summary>
        public ProtocolConversionModule(WindLDR.CommonInterfaces.IConnection connection, byte[] dataToPLC)
        {
            hgDevice = connection;

            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.Maintenance, dataToPLC);
            }
            else
            {
                packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.PassThrough, dataToPLC);
            }

            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// Same as the byte[] overload, but takes the payload as a list.
        /// </summary>
        public ProtocolConversionModule(WindLDR.CommonInterfaces.IConnection connection, List<byte> dataToPLC)
        {
            hgDevice = connection;

            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.Maintenance, dataToPLC);
            }
            else
            {
                packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.PassThrough, dataToPLC);
            }
            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// Builds the two-byte settings request: the 0x20 format byte followed by networkNumber.
        /// The capacity argument only presets the list size.
        /// </summary>
        private List<byte> GetCommunicationSettingsData()
        {
            List<byte> dataPart = new List<byte>(NumberOfHeaderBytes);
            dataPart.Add(0x20);//Display format
            dataPart.Add(networkNumber);

            return dataPart;
        }

        /// <summary>
        /// Builds an ASCII AC frame: ENQ, "00", "FF", "AC", two hex digits for the rate code, two
        /// hex digits of BCC, then CR. Example: 19200 maps to 0x02, giving the characters '0' and
        /// '2'; the BCC is computed over everything from ENQ through those digits.
        /// </summary>
        private List<byte> ACCommandData(uint baudRate)
        {
            List<byte> dataPart = new List<byte>(2048);
            dataPart.Add(Convert.ToByte(CtrlChar.ENQ)); //attention byte
            dataPart.Add(DeviceNumberHighByte);
            dataPart.Add(DeviceNumberLowByte);  //Device Number- Fixed to 00
            dataPart.Add(OrderHighByte);    //OrderCode-FF
            dataPart.Add(OrderLowByte);
            dataPart.Add(Convert.ToByte('A'));
            dataPart.Add(Convert.ToByte('C'));
            // Casting an unlisted number to the enum is legal in C#; it falls to the default case
            // and sends "00".
            BaudRate baudRateEnum = (BaudRate)baudRate;
            UInt32 baudRateCharacter;
            switch (baudRateEnum)
            {
                case BaudRate.Baud9600:
                    baudRateCharacter = 0x01;
                    break;
                case BaudRate.Baud19200:
                    baudRateCharacter = 0x02;
                    break;
                case BaudRate.Baud38400:
                    baudRateCharacter = 0x03;
                    break;
                case BaudRate.Baud57600:
                    baudRateCharacter = 0x04;
                    break;
                case BaudRate.Baud115200:
                    baudRateCharacter = 0x05;
                    break;
                default:
                    baudRateCharacter = 0x00;
                    break;
            }

            // X2 pads to at least two hex digits, so indexes 0 and 1 always exist.
            Byte[] baudRateBytes = System.Text.Encoding.ASCII.GetBytes(baudRateCharacter.ToString("X2"));//DataPart(BaudRate)
            dataPart.Add(baudRateBytes[0]);
            dataPart.Add(baudRateBytes[1]);
            UInt32 bcc = (GlobalFunctions.CalculateBCC(dataPart.ToArray(), dataPart.Count));//BCC
            Byte[] bccBytes = System.Text.Encoding.ASCII.GetBytes(bcc.ToString("X2"));
            dataPart.Add(bccBytes[0]);
            dataPart.Add(bccBytes[1]);

            dataPart.Add(Convert.ToByte(CtrlChar.CR));//“CR”
            return dataPart;
        }

        /// <summary>
        /// Fails without writing when the connection is not Connected, and fails when Write reports
        /// fewer bytes than the packet length. The transaction ID advances only after a complete
        /// write.
        /// </summary>
        private static bool SendPacketToHGDevice(Byte[] data)
        {
            int packetLength = data.Length;

            if (hgDevice.GetConnectionStatus != ConnectionStatus.Connected)
            {
                return false;
            }
            if (hgDevice.Write(data, packetLength) != packetLength)
            {
                return false;
            }
            ApplicationDataLayer.IncrementTransactionID();
            return true;
        }


        /// <summary>
        /// Reads into a 2048-byte buffer, trims it to the count actually read, and decodes that
        /// with the instance packet. When nothing is read it returns an empty array without
        /// decoding.
        /// </summary>
        public byte[] GetDecodedReply()
        {
            Byte[] data = new Byte[2048];
            int numberOfBytesRead = GetReplyFromHGDevice(hgDevice, data, (int)data.Length);

            List<byte> dataList = new List<byte>(data);
            dataList.RemoveRange(numberOfBytesRead, data.Length - numberOfBytesRead);

            List<byte> decodeData = new List<byte>();

            if (numberOfBytesRead > 0)
            {
                decodeData = packetToPLC.Decode(new List<byte>(dataList));
            }

            return decodeData.ToArray();
        }

        /// <summary>
        /// Decodes a buffer that has already been received; an empty input returns an empty list
        /// without calling Decode. A copy is passed, so Decode cannot change the caller's list.
        /// </summary>
        public List<byte> DecodeReply(List<byte> data)
        {
            List<byte> decodedData = new List<byte>();
            if (data.Count > 0)
            {
                decodedData = packetToPLC.Decode(new List<byte>(data));
            }
            return decodedData;
        }

        /// <summary>
        /// Adds 24 (20 header plus 4 footer bytes) to the payload size the caller expects, so an AC
        /// reply of 6 becomes 30. The connection then reads up to that many bytes.
        /// </summary>
        private static int GetReplyFromHGDevice(WindLDR.CommonInterfaces.IConnection connection, byte[] data, int noOfBytesToRead)
        {
            noOfBytesToRead = noOfBytesToRead + 24;// add header bytes to size 
            return connection.GetReplyFromHGDevice(data, noOfBytesToRead);
        }

        /// <summary>
        /// A length of zero counts NG error 7 and fails; lengths 1 to 3 fail without being counted.
        /// Otherwise the first byte decides: ACK passes; NAK fails and records an NG code from the
        /// ASCII digit at index 5 (for example '3' gives 3); anything else fails as an invalid
        /// reply code.
        /// </summary>
        private bool VerifyReply(List<byte> replyData, int replyLength)
        {
            bool returnValue = true;

            if (replyLength == 0)
            {
                communicationError.IncrementNGErrorCount(7);
                returnValue = false;
            }

            if (replyLength <= 3)
            {
                returnValue = false;
            }

            if (returnValue)
            {
                switch (replyData[0])
                {
                    case (byte)CtrlChar.ACK:
                        returnValue = true;
                        break;

                    case (byte)CtrlChar.NAK:
                        communicationError.IncrementNGErrorCount(communicationError.GenericNGCodeFromNackCode(replyData[5] - 0x30u));
                        returnValue = false;
                        break;

                    default:
                        communicationError.IncrementErrorCount(CommErrorType.CommErrorInvalidReplyCode);
                        returnValue = false;
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sends the instance packet once without reading a reply; a failed send shows an error box
        /// and returns false.
        /// </summary>
        public bool DispatchPacketWithNoReplyFromPLC()
        {
            List<Byte> packetToPLC = ((Packet)this.packetToPLC).PacketData;
            bool status = true;
         
           
            if (!SendPacketToHGDevice(packetToPLC.ToArray()))
            {
                //if port is alive and send fails return NG
                string messageBoxCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                MessageBox.Show(xmlResourceManager.GetMLString("COMMUNICATION_WITH_HGxG_FAILED"), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                status = false;
            }
            
            return status;
        }

        /// <summary>
        /// Sends the instance packet and decodes the first non-empty reply. The loop ends as soon
        /// as retryCount reaches 1, so only one attempt is made; continue in a do-while jumps
        /// straight to that check. Returns an empty list when the send fails or nothing is read.
        /// </summary>
        public List<byte> DispatchPacketAndGetReplyFromPLC()
        {
            List<Byte> packetToPLC = ((Packet)this.packetToPLC).PacketData;
            List<byte> data = new List<byte>();
            int retryCount = 0;
           

            do
            {
                if (!SendPacketToHGDevice(packetToPLC.ToArray()))
                {
                    retryCount++;
                    continue;
                }

                Byte[] receivedData = new Byte[2048];
                int numberOfBytesRead = GetReplyFromHGDevice(hgDevice, receivedData, (int)receivedData.Length);
                if (numberOfBytesRead > 0)
                {
                    List<byte> dataList = new List<byte>(receivedData);
                    // Drops the unused tail of the buffer so that Decode sees only the bytes
                    // received.
                    dataList.RemoveRange(numberOfBytesRead, receivedData.Length - numberOfBytesRead);

                    data = this.packetToPLC.Decode(dataList);
                    break;
                }
                else
                {
                    retryCount++;
                }
            } while (retryCount < 1);
            
           


            return data;
        }

        /// <summary>
        /// Static, so it uses the shared connection from the latest constructor. Sends a one-byte
        /// PassThrough packet, 0x02 to resume host communication or 0x01 to suspend it, and
        /// succeeds only if the decoded reply starts with the same byte. An error box appears only
        /// for a failed send; any exception yields false.
        /// </summary>
        public static bool EnableDisableHostCommunication(bool isEnabled)
        {
            byte command = isEnabled ? (byte)0x02 : (byte)0x01;
            bool status = false;

            try
            {
                List<byte> Data = new List<byte>(new byte[] { command });
                IPacket packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.PassThrough, Data);

                if (!(status = SendPacketToHGDevice(((Packet)packetToPLC).PacketData.ToArray())))
                {
                    string messageBoxCaption = XMLResourceManager.Default.GetMLString("IDS_ERROR");
                    MessageBox.Show(XMLResourceManager.Default.GetMLString(isEnabled ? "RESUME_HOST_COMMUNICATION_FAILED" : "SUSPEND_HOST_COMMUNICATION_FAILED"), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    status = false;
                }
                else
                {
                    byte[] receivedData = new byte[2048];
                    int numberOfBytesRead = GetReplyFromHGDevice(hgDevice, receivedData, (int)receivedData.Length);

                    List<byte> dataList = new List<byte>(receivedData);
                    // A negative read count would make RemoveRange throw, and the catch below
                    // turns that into false.
                    dataList.RemoveRange(numberOfBytesRead, receivedData.Length - numberOfBytesRead);

                    dataList = packetToPLC.Decode(dataList);

                    if (dataList != null && dataList.Count > 0 && dataList[0] == command)
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;
                    }
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Requests the communication settings with a ControlCommands packet and returns the
        /// decoded reply. It returns an empty list on a send failure, an empty decode, or any
        /// exception, which is swallowed. The read is sized from ApplicationDataSize rather than
        /// from the buffer length.
        /// </summary>
        public List<byte> GetCommunicationSettings()
        {
            List<byte> dataInFormat = new List<byte>();

            try
            {
                List<byte> TempData = GetCommunicationSettingsData();
                IPacket packetToPLC = new Packet(ApplicationDataLayer.Classification.ControlCommands, ApplicationDataLayer.ContentID.ControlCommands, TempData);
                if (!SendPacketToHGDevice(((Packet)packetToPLC).PacketData.ToArray()))
                {
                    //if port is alive and send fails return NG
                    string messageBoxCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                    MessageBox.Show(xmlResourceManager.GetMLString("COMMUNICATION_WITH_HGxG_FAILED"), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    byte[] receivedData = new byte[2048];
                    int numberOfBytesRead = GetReplyFromHGDevice(hgDevice, receivedData, ApplicationDataSize);

                    List<byte> dataList = new List<byte>(receivedData);
                    dataList.RemoveRange(numberOfBytesRead, receivedData.Length - numberOfBytesRead);

                    dataList = packetToPLC.Decode(dataList);//In serial case we should not skip header and footer bytes                    
                    if (dataList != null && dataList.Count > 0)
                    {
                        dataInFormat = dataList;
                    }
                }
            }
            catch
            {
            }

            return dataInFormat;
        }
        /// <summary>
        /// Maps the settings byte at index 3 to a rate; for example 0x06 gives 19200. Replies
        /// shorter than 8 bytes, and codes outside 0x02 to 0x09, leave the 9600 default. These
        /// codes differ from the 0x01 to 0x05 codes that ACCommandData sends.
        /// </summary>
        public UInt32 GetBaudRate()
        {
            UInt32 baudrate = 9600;
            List<byte> communicationSettings = GetCommunicationSettings();
            if (communicationSettings.Count >= 8)
            {
                switch (communicationSettings[3])
                {
                    case 0x02:
                        baudrate = 1200;
                        break;

                    case 0x03:
                        baudrate = 2400;
                        break;

                    case 0x04:
                        baudrate = 4800;
                        break;

                    case 0x05:
                        baudrate = 9600;
                        break;

                    case 0x06:
                        baudrate = 19200;
                        break;

                    case 0x07:
                        baudrate = 38400;
                        break;

                    case 0x08:
                        baudrate = 57600;
                        break;

                    case 0x09:
                        baudrate = 115200;
                        break;
                }
            }

            return baudrate;
        }

        /// <summary>
        /// Sends the AC frame in a Maintenance packet, reads a reply sized by
        /// NoOfBytesExpectedForACCommand and checks it with VerifyReply. Only an ACK returns true,
        /// and it is followed by a pause read from the INI file (Serial, WaitAfterACCommand_ACK,
        /// 150 ms by default). Exceptions yield false.
        /// </summary>
        public bool SendACCommand(UInt32 baudRate)
        {
            bool status = false;
            try
            {
                List<byte> TempData = ACCommandData(baudRate);
                IPacket packetToPLC = new Packet(ApplicationDataLayer.Classification.Display, ApplicationDataLayer.ContentID.Maintenance, TempData);
                if (!(status = SendPacketToHGDevice(((Packet)packetToPLC).PacketData.ToArray())))
                {
                    //if port is alive and send fails return NG
                    string messageBoxCaption = xmlResourceManager.GetMLString("IDS_ERROR");
                    MessageBox.Show(xmlResourceManager.GetMLString("COMMUNICATION_WITH_HGxG_FAILED"), messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    status = false;
                }
                else
                {
                    Byte[] receivedData = new Byte[2048];
                    int numberOfBytesRead = GetReplyFromHGDevice(hgDevice, receivedData, NoOfBytesExpectedForACCommand);

                    List<byte> dataList = new List<byte>(receivedData);
                    dataList.RemoveRange(numberOfBytesRead, receivedData.Length - numberOfBytesRead);

                    dataList = packetToPLC.Decode(dataList);//In serial case we should not skip header and footer bytes
                    
                    if (dataList != null && dataList.Count > 0)
                    {
                        // The assignment inside the condition gives status VerifyReply's result,
                        // so a NAK or an unknown code returns false.
                        if(status= VerifyReply(dataList, dataList.Count))
                        {
                            Thread.Sleep(INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath).ReadValue("Serial", "WaitAfterACCommand_ACK", 150)); // Sleep for some time as some devices are taking extra time after changing the COM port properties
                        }
                    }
                    else
                    {
                        status = false;
                    }
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Collapses doubled DLE (0x10) bytes in a copy, scanning from index 3 and stopping before
        /// the last four bytes. After a removal the loop steps past the kept 0x10, so 10 10 becomes
        /// 10 and 10 10 10 10 becomes 10 10. The upper bound is re-read on each pass as the list
        /// shrinks.
        /// </summary>
        private static List<byte> RemoveDuplicateDLE(List<byte> dataReceived)
        {
            List<byte> tempData = new List<byte>(2048);
            tempData.AddRange(dataReceived);
            //Remove Duplicate DLE
            for (int i = 3/*omit SOH+Socket Number*/; i < (tempData.Count - 4 /*omit 4 bytes in Footer*/); i++)
            {
                if (tempData[i] == 0x10 && i + 1 < tempData.Count && tempData[i + 1] == 0x10)
                {
                    tempData.RemoveAt(i);
                }
            }
            return tempData;
        }

        /// <summary>
        /// Length-framed split: the first byte must be 0x01 and more than three bytes must exist,
        /// and bytes 2 and 3 give the total packet length through MakeWord. With a length of 10 the
        /// result is bytes 0 to 9; a length under 4 still returns the four head bytes. Too few
        /// bytes for the length, or a bad first byte, returns an empty list, which ends
        /// BreakIntoPackets.
        /// </summary>
        private static List<byte> GetFirstPacketForEthernetPassthrough(List<byte> data)
        {
            List<byte> dataReceived = new List<byte>(2048);

            // data[0] throws on an empty list; BreakIntoPackets calls this only while data
            // remains.
            bool isValidData = (data[0] == 0x01);
            UInt16 length = 0;
            if (isValidData && data.Count > 3)
            {
                dataReceived.Add(data[0]);
                dataReceived.Add(data[1]);
                length = GlobalFunctions.MakeWord(data[3], data[2]);
                dataReceived.Add(data[2]);
                dataReceived.Add(data[3]);
            }
            else
            {
                Console.WriteLine("DLE not found.  Packets garbled.");
                return dataReceived;
            }

            if (data.Count >= length)
            {
                for (int i = 4; i < length; i++)
                {
                    if (isValidData)
                    {
                        dataReceived.Add(data[i]);
                    }
                }
            }
            else
            {
                return new List<byte>();
            }

            return dataReceived;

        }

        /// <summary>
        /// DLE-framed split: the data must start with 0x10, otherwise the method logs and returns
        /// empty. Bytes are collected up to the next 0x10, and that second DLE plus the three bytes
        /// after it close the packet. Example: 10 A B 10 C D E F yields 10 A B 10 C D E. Without a
        /// second DLE, everything from the start is returned.
        /// </summary>
        private static List<byte> GetFirstPacket(List<byte> data)
        {
            List<byte> dataReceived = new List<byte>(2048);

            bool dleReceived = false;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] == 0x10)//DLE
                {
                    if (dleReceived == false)
                    {
                        dleReceived = true;
                        dataReceived.Add(data[i]);
                    }
                    else
                    {
                        // The add runs in the iterator after the i < Count check and before i++,
                        // so at most four bytes are taken starting at the second DLE, never past
                        // the end.
                        for (int j = 0; (j < 4 && (i < data.Count)); j++, dataReceived.Add(data[i]), i++)
                        {
                            //Add Preamable SOH+ATTN+NUM+CMD
                        }

                        break;
                    }
                }
                else
                {
                    if (dleReceived == true)
                    {
                        dataReceived.Add(data[i]);
                    }
                    if (i == 0 && dleReceived == false)
                    {
                        Console.WriteLine("DLE not found.  Packets garbled.");
                        break;
                    }
                }
            }
            return dataReceived;
        }

        /// <summary>
        /// Static: splits a raw receive buffer using the shared connection's type. Serial links
        /// without IsUSBCdcUsed use DLE framing; serial links with it, and non-serial links, use
        /// the length field. Splitting stops at the first empty result, so a tail that cannot be
        /// split is left out, and each packet has doubled DLEs collapsed before it is added.
        /// </summary>
        public static List<List<byte>> BreakIntoPackets(List<byte> data)
        {
            List<List<byte>> packets = new List<List<byte>>();
            List<byte> dataPending = new List<byte>(data);
            while (dataPending.Count > 0)
            {
                List<byte> dataReceived;
                if (hgDevice.ConnectionType == CommunicationSettings.ConnectionType.Serial)
                {
                    if (GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
                    {
                        dataReceived = GetFirstPacketForEthernetPassthrough(dataPending);
                    }
                    else
                    {
                        dataReceived = GetFirstPacket(dataPending);
                    }
                }
                else
                {
                    dataReceived = GetFirstPacketForEthernetPassthrough(dataPending);
                }
                if (dataReceived.Count <= 0)
                {
                    break;
                }

                dataReceived = RemoveDuplicateDLE(dataReceived);                
                packets.Add(dataReceived);
                dataPending.RemoveRange(0, dataReceived.Count);
            }
            return packets;
        }

        /// <summary>
        /// Exposes the instance packet; it is null after the connection-only constructor.
        /// </summary>
        internal IPacket PacketToPLC
        {
            get
            {
                return this.packetToPLC;
            }
        }

    }
}
