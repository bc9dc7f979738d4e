/*
 * Serves one connected TCP client: it reads a request of up to 1024 bytes, builds a reply and
 * writes it back, and repeats until a read returns zero bytes, isRunning is false or an exception
 * is logged, then closes the stream and the client. The caller must set tcpClient, networkStream
 * and isRunning before calling ReadWrite. A request is answered with data only when it has at
 * least nine bytes, the two hex characters before its last byte match the BCC of the bytes before
 * them, and byte 4 is 'L'; bytes 5 and 6 then give a hex device code, and the reply carries the
 * count and the addresses of matching devices as eight-digit hex text. Any other request gets a
 * fixed six-byte reply, and every reply ends with a two-character BCC and 0x0D.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using TCE.ICore.Data;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Serialization;

namespace WindOINV3
{
    public class ClientTcpIpManager
    {
        #region [ Members ]
        /// <summary>
        /// A request longer than this arrives over several reads, and each read is handled as a
        /// separate request.
        /// </summary>
        private const int BUFFER_SIZE = 1024;
        private const int COMMAND_INDEX = 4;
        /// <summary>
        /// Nine bytes is also enough for CreateReplyForNV4Info to read indices 5 and 6 safely.
        /// </summary>
        private const int MINIMUN_LENGTH = 9;

        private const string BYTES_8_FORMAT = "X8";

        /// <summary>
        /// Both tcpClient and networkStream must be assigned before ReadWrite, and both are closed
        /// when it returns.
        /// </summary>
        public TcpClient tcpClient;
        public NetworkStream networkStream;

        /// <summary>
        /// The flag is checked only between reads, so clearing it does not end a Read that is
        /// already blocked.
        /// </summary>
        public bool isRunning = false;
        #endregion

        #region [ Public Methods ]

        public void ReadWrite()
        {
            try
            {
                while (isRunning)
                {
                    // A new zeroed buffer each pass keeps bytes from an earlier, longer request
                    // out of this one.
                    var bytesFrom = new Byte[BUFFER_SIZE];
                    var bytesRead = networkStream.Read(bytesFrom, 0, bytesFrom.GetLength(0));
                    lock (WNVManager.SyncObjTCPServerThread)
                    {
                        // Every request is handled under the shared server lock, which is taken
                        // only after the blocking Read has returned.
                        if (bytesRead > 0)
                        {
                            // The whole buffer is decoded and null characters are trimmed from
                            // both ends, then the array is cut to the length of that text.
                            String dataByteToString = Encoding.ASCII.GetString(bytesFrom);
                            dataByteToString = dataByteToString.Trim('\0');

                            Array.Resize(ref bytesFrom, dataByteToString.Length);

                            var toReply = CreateReplyCommand(bytesFrom);
                            networkStream.Write(toReply, 0, toReply.GetLength(0));
                            networkStream.Flush();
                        }
                        else // if failed to Read
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, building a reply or writing ends the loop and is
                // logged, not rethrown, and finally still closes the connection.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                networkStream.Close();
                tcpClient.Close();
            }
        }

        /// <summary>Create reply command.</summary>
        private byte[] CreateReplyCommand(byte[] receivedData)
        {
            var replyCommand = new List<byte>();

            // Validation runs first, so index COMMAND_INDEX exists when it is read.
            if (IsValidReceivedData(receivedData) && receivedData[COMMAND_INDEX] == 'L')
                replyCommand = CreateReplyForNV4Info(receivedData);

            // The list is also empty when the device code fails to parse, so such requests get
            // this fixed reply too.
            if (replyCommand.Count <= 0)
            {
                replyCommand.Add(0x15);
                replyCommand.Add(0x00);
                replyCommand.Add(0x00);
                replyCommand.Add(0x32);
                replyCommand.Add(0x31);
                replyCommand.Add(0x32);
            }

            // The BCC is taken over every reply byte so far and formatted as two uppercase hex
            // digits, so 0x3A becomes "3A", before StrToByteArray converts it for appending.
            var bccValues = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(replyCommand.ToArray(), replyCommand.Count)));

            for (int index = 0; index < bccValues.Length; index++)
                replyCommand.Add(bccValues[index]);

            replyCommand.Add(0x0D);

            return replyCommand.ToArray();
        }

        private List<byte> CreateReplyForNV4Info(byte[] receivedData)
        {
            var replyCommand = new List<byte>();

            // These four fixed bytes open every device-list reply, ahead of the count.
            replyCommand.Add(0x06);
            replyCommand.Add((byte)'0');
            replyCommand.Add((byte)'0');
            replyCommand.Add((byte)'0');

            byte code;
            // Bytes 5 and 6 are read as two hex characters, so "1A" gives code 26; non-hex text
            // returns an empty list.
            if (!byte.TryParse(string.Format("{0}{1}", (char)receivedData[5], (char)receivedData[6]), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                return new List<byte>();

            SetSpecifiedDeviceList(code, ref replyCommand);
            return replyCommand;
        }

        private void SetSpecifiedDeviceList(byte code, ref List<byte> replyCommand)
        {
            DEVICE_STRUCT tempDevice;
            var deviceInfoList = WNVManager.Default.GetNVCrossReferenceData();
            var listTemp = new List<DEVICE_STRUCT>();

            for (int i = 0; i < deviceInfoList.Count; i++)
            {
                // A new value is built for each entry before GetDeviceInfo fills it by symbol
                // name.
                tempDevice = new DEVICE_STRUCT(true);

                DeviceInfo deviceInfo = deviceInfoList[i];
                SerializationManager.Default.GetDeviceInfo(deviceInfo.symbolName, ref tempDevice);

                if (tempDevice.DeviceID == code)
                    listTemp.Add(tempDevice);
            }

            // The count is sent as eight uppercase hex characters, one byte each; for example 12
            // devices give "0000000C".
            var countBytes = string.Format("{0:X8}", listTemp.Count());

            for (int i = 0; i < countBytes.Length; i++)
                replyCommand.Add((byte)countBytes[i]);

            int tempAddress;

            foreach (DEVICE_STRUCT device in listTemp)
            {
                // Each address is also sent as eight hex characters. A device not numbered in hex
                // holds its decimal digits as hex, so its text is read as decimal and formatted again.
                string addressStr = device.Address.ToString(BYTES_8_FORMAT);
                DeviceProperty deviceProperty = WindOINV4.TagManager.NV3HelperFunctions.FindDevProperty(device.DeviceID, device.PortNo, out _);

                // For example, Address 0x100 formats as "00000100", which parses as decimal 100
                // and is sent as "00000064"; text containing A–F fails TryParse and is sent
                // unchanged.
                if ((deviceProperty == null || deviceProperty.GetGradual() != 16) && int.TryParse(addressStr, out tempAddress))
                    addressStr = string.Format("{0:X8}", tempAddress);

                for (int i = 0; i < addressStr.Length; i++)
                    replyCommand.Add((byte)addressStr[i]);
            }
        }

        private bool IsValidReceivedData(byte[] receivedData)
        {
            bool isValid = false;

            // Shorter requests are invalid, and none of their bytes are read.
            if (receivedData.Length >= MINIMUN_LENGTH)
            {
                var length = receivedData.Length;

                // The BCC covers all bytes except the last three, which are the two checksum
                // characters and a final byte that is never checked; with nine bytes, bytes 0–5
                // are summed and compared with bytes 6–7.
                var sumValue = GlobalFunctions.CalculateBCC(receivedData, length - 3);
                byte[] value = new byte[] { receivedData[length - 3], receivedData[length - 2] };

                try
                {
                    uint tempValue = uint.Parse(Encoding.ASCII.GetString(value), NumberStyles.HexNumber);

                    if (sumValue == tempValue)
                        isValid = true;
                }
                catch
                {
                    // Non-hex checksum characters make Parse throw, and the request is then
                    // treated as invalid.
                    isValid = false;
                }
            }

            return isValid;
        }
        #endregion
    }
}
