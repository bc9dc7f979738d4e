/*
 * Keeps an ordered list of at most 255 remote hosts and builds the byte block that describes them
 * to the PLC. GenerateBinaryCodes writes each host as a port plus an IP address, a data register
 * number or a name, puts an offset table in front of the records and adds a size header.
 * BinaryCodes returns that result until the next call. The Add, Replace and Remove methods edit
 * the list in place, and CompareTo and DeepClone work entry by entry. The static IsUsedAutoPing
 * looks through connection settings, Modbus requests and protocol tables for any reference to a
 * remote host.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class RemoteHostList : IRemoteHostList
    {
        /// <summary>
        /// Both AddRemoteHost overloads refuse a host once the list holds this many, so the count
        /// always fits the 16-bit count field.
        /// </summary>
        public const int MAX_HOSTS_COUNT = 255;
        /// <summary>
        /// Longest name, in UTF-8 bytes, that GenerateBinaryCodes writes, not counting the
        /// terminating zero.
        /// </summary>
        public const int MAX_HOST_NAME = 40;
        private List<IRemoteHost> remoteHostList = new List<IRemoteHost>();
        /// <summary>
        /// Output of the last GenerateBinaryCodes call; editing the list does not update it.
        /// </summary>
        private List<byte> binaryCodes = new List<byte>();

        public RemoteHostList()
        {
            
        }

        /// <summary>
        /// Clone the whole object.
        /// </summary>
        /// <returns></returns>
        public IRemoteHostList DeepClone()
        {
            // The clone gets new RemoteHost entries built from Host, Port and Comment, and its
            // BinaryCodes starts empty.
            RemoteHostList clone = new RemoteHostList();

            for (int i = 0; i < this.remoteHostList.Count; i++)
            {
                IRemoteHost host = this.GetRemoteHost(i);
                clone.AddRemoteHost((string)host.Host.Clone(),host.Port,(string)host.Comment.Clone());    
            }

            return clone;
        }

        public int GetNumberOfRemoteHosts()
        {
            return remoteHostList.Count;
        }

        /// <summary>
        /// Returns null for an index out of range instead of throwing.
        /// </summary>
        public IRemoteHost GetRemoteHost(int index)
        {
            IRemoteHost host = null;
            if (0 <= index && index < remoteHostList.Count)
            {
                host = remoteHostList[index];
            }
            return host;
        }

        public bool IsIPAddressString(string ipString)
        {
            Regex regexIP = new Regex(@"^\d+\.\d+\.\d+\.\d+$");

            return regexIP.IsMatch(ipString);
        }

        public byte[] GetIPAddressFromString(string ipString)
        {
            byte[] ipAddress = new byte[4];
            Regex regexIPSplitter = new Regex(@"^(\d+)\.(\d+)\.(\d+)\.(\d+)$");
            Match regexResult = regexIPSplitter.Match(ipString);

            int tmpVal;
            int.TryParse(regexResult.Groups[1].Value, out tmpVal);
            ipAddress[0] = (byte)tmpVal;
            int.TryParse(regexResult.Groups[2].Value, out tmpVal);
            ipAddress[1] = (byte)tmpVal;
            int.TryParse(regexResult.Groups[3].Value, out tmpVal);
            ipAddress[2] = (byte)tmpVal;
            int.TryParse(regexResult.Groups[4].Value, out tmpVal);
            ipAddress[3] = (byte)tmpVal;

            return ipAddress;
        }

        /// <summary>
        /// Write the binary codes into binaryCodes, which could be wrote into PLC.
        /// </summary>
        public void GenerateBinaryCodes()
        {
            // With no hosts the block stays empty, without even the size header.
            binaryCodes.Clear();
            if (GetNumberOfRemoteHosts() == 0)
            {
                return;
            }

            // Layout before the header is added: two zero bytes, the host count low byte first,
            // one 2-byte offset per host, then the host records.
            binaryCodes.Add(0x00); // Write Target
            binaryCodes.Add(0x00); // Retry / Timeout
            UInt16 count = (UInt16)GetNumberOfRemoteHosts();
            binaryCodes.Add((byte)(count & 0xFF));
            binaryCodes.Add((byte)((count & 0xFF00)>> 8));

            List<int> lengths = new List<int>();
            List<byte> appendBytes = new List<byte>();
            for (int i = 0; i < remoteHostList.Count; i++)
            {
                IRemoteHost host = remoteHostList[i];
                int length = 0;

                // Each record starts with the port, low byte first, then a type byte: 0x00 for an
                // IP address, 0x02 for a data register, 0x01 for a name. IP and register records
                // are 7 bytes long.
                UInt16 port = host.Port;
                appendBytes.Add((byte)(port & 0xFF));
                appendBytes.Add((byte)((port & 0xFF00)>>8));
                length += 2;

                if (IsIPAddressString(host.Host))
                {
                    appendBytes.Add(0x00);
                    length++;
                    byte[] ipAddr = GetIPAddressFromString(host.Host);
                    appendBytes.AddRange(ipAddr);
                    length += 4;
                }
                else if (GlobalFunctions.IsValidDataRegister(host.Host))
                {
                    appendBytes.Add(0x02);
                    length++;
                    string tmp = host.Host;
                    // Drops the first character and parses the rest, so "D100" gives 100 as four
                    // bytes in the machine's byte order. Text that does not parse throws.
                    byte[] addr = BitConverter.GetBytes(uint.Parse(tmp.Substring(1, tmp.Length - 1)));
                    appendBytes.AddRange(addr);
                    length += 4;
                }
                else
                {
                    appendBytes.Add(0x01);
                    length++;
                    // A name record is the name's byte count plus 4 (port, type byte and
                    // terminating zero), so "plc1" gives 8.
                    int nameLength = System.Text.Encoding.UTF8.GetByteCount(host.Host);
                    // The name is capped at 40 bytes, both in the written record and in the
                    // offset length.
                    if (MAX_HOST_NAME < nameLength)
                    {
                        nameLength = MAX_HOST_NAME;
                    }
                    byte[] name = System.Text.Encoding.UTF8.GetBytes(host.Host);
                    Array.Resize(ref name, nameLength);
                    appendBytes.AddRange(name);
                    appendBytes.Add(0x00);
                    length += nameLength + 1;
                } // host string
                lengths.Add(length);
            }

            // Offsets count from the host count field at byte 2. With 3 hosts the records begin at
            // byte 10, so the first offset is 8, and each later offset adds the previous record's
            // length.
            int start = 2 + remoteHostList.Count * 2;
            for (int i = 0; i < remoteHostList.Count; i++)
            {
                binaryCodes.Add((byte)(start & 0xFF));
                binaryCodes.Add((byte)((start & 0xff00) >> 8));
                start += lengths[i];
            }

            binaryCodes.AddRange(appendBytes);
            
            // Pads to an even byte count so the block divides into 16-bit words.
            if(binaryCodes.Count % 2 == 1)
            {
                binaryCodes.Add(0x00);
            }

            // For these PLC types the list goes through AdjustJumpSize before the size is taken,
            // and the size is then counted in 4-byte units instead of 2-byte words.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                int codesCount = binaryCodes.Count;
                GlobalFunctions.AdjustJumpSize(this.binaryCodes, ref codesCount);
            }

            UInt16 byteSize = (UInt16)(WindLDR.Globals.Functions.GlobalFunctions.IsFT1A(Globals.Functions.GlobalFunctions.PLCType) ||
                                Globals.Functions.GlobalFunctions.IsFC6A(Globals.Functions.GlobalFunctions.PLCType) ? binaryCodes.Count / 4 : binaryCodes.Count / 2);
            // The size is taken before these four bytes are inserted, so it excludes them. For
            // example, one IP host gives 4 + 2 + 7 = 13 bytes, padded to 14, which is a size of 7
            // on other PLC types.
            binaryCodes.Insert(0, 0x8F);
            binaryCodes.Insert(1, 0x00);
            binaryCodes.Insert(2, (byte)(byteSize & 0xFF));
            binaryCodes.Insert(3, (byte)((byteSize & 0xFF00) >> 8));
        }

        public bool AddRemoteHost(IRemoteHost host)
        {
            bool sucess = false;
            if(remoteHostList.Count < MAX_HOSTS_COUNT)
            {
                remoteHostList.Add(host);
                sucess = true;
            }

            return sucess;
        }
        
        /// <summary>
        /// Construct a IRemoteHost instance from the parameters and add it to the end of list.
        /// </summary>
        public bool AddRemoteHost(string host, UInt16 port, string comment)
        {
            bool sucess = false;

            if (remoteHostList.Count < MAX_HOSTS_COUNT)
            {
                remoteHostList.Add(new RemoteHost(host, port, comment));
                sucess = true;
            }

            return sucess;
        }

        /// <summary>
        /// Replace the remote host on index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="host"></param>
        /// <param name="port"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public bool ReplaceRemoteHost(int index, string host, UInt16 port, string comment)
        {
            bool success = false;

            // Callers pass a non-negative index, since only the upper bound is checked. The entry
            // is changed in place, so references obtained from GetRemoteHost see the new values.
            if (index < remoteHostList.Count)
            {
                IRemoteHost hostEntry = remoteHostList[index];
                hostEntry.Host = host;
                hostEntry.Port = port;
                hostEntry.Comment = comment;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Test if the host is already in the list.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public bool IsRemoteHostExist(string host, int portNo)
        {
            // Matches Host by exact, case-sensitive text together with Port; Comment is ignored.
            // Stops at the first match.
            bool result = false;

            for (int i = 0; i < remoteHostList.Count; i++)
            {
                IRemoteHost hostEntry = remoteHostList[i];
                if(hostEntry.Host == host && hostEntry.Port == portNo)
                {
                    result = true;
                    break;                
                }
            }
            return result;
        }

        public bool RemoveRemoteHostAt(int index)
        {
            bool sucess = false;
            // Only the upper bound is checked here as well, so the index must be non-negative.
            if (index < remoteHostList.Count)
            {
                remoteHostList.RemoveAt(index);
                sucess = true;
            }

            return sucess;
        }

        public void ClearAllRemoteHosts()
        {
            while(0 < remoteHostList.Count)
            {
                RemoveRemoteHostAt(0);
            }
        }

        public bool CompareTo(IRemoteHostList otherRemoteHostList)
        {
            // The lists are equal only with the same count and pairwise-equal entries in the same
            // order, each compared by Host, Port and Comment.
            bool equals = remoteHostList.Count.Equals(otherRemoteHostList.GetNumberOfRemoteHosts());
            if (equals)
            {
                for (int i = 0; i < remoteHostList.Count; i++)
                {
                    equals = remoteHostList[i].CompareTo(otherRemoteHostList.GetRemoteHost(i));
                    if (!equals)
                    {
                        break;
                    }
                }
            }

            return equals;
        }

        public List<byte> BinaryCodes
        {
            get { return binaryCodes; }
        }

        /// <summary>
        /// Whether the remote hosts that the PLC's auto ping works on are in use: a client
        /// connection names a remote host, a Modbus TCP client request of a connection (Modbus
        /// info key 7 + connection number, 3 header words, then 5 words a request with the host
        /// number last) names one, or a request of a Select PLC network protocol table names one.
        /// </summary>
        public static bool IsUsedAutoPing(ConnectionSettings[] connectionSettings, System.Collections.Hashtable modbusInfo, List<PLCProtocolTable> plcProtocolTableList)
        {
            // Returns true at the first connection that references a remote host. Modes not listed
            // are skipped.
            for (int i = 0; i < connectionSettings.Length; i++)
            {
                switch (connectionSettings[i].GetCommunicationMode())
                {
                    case ConnectionSettings.CommunicationMode.UserClient:
                    case ConnectionSettings.CommunicationMode.HostLinkTCPUDP:
                    case ConnectionSettings.CommunicationMode.CCLink:
                        if (connectionSettings[i].RemoteHostId > 0)
                        {
                            return true;
                        }
                        break;
                    case ConnectionSettings.CommunicationMode.ModbusClient:
                        if (connectionSettings[i].RemoteHostId > 0)
                        {
                            return true;
                        }
                        // Hashtable keys run 8 for connection 0, 9 for connection 1, and so on. A
                        // missing key or a non-list value gives null and skips the scan. The scan
                        // reads words 7, 12, 17 and so on, the host-number word of each record.
                        List<ushort> requests = modbusInfo == null ? null : modbusInfo[7 + i + 1] as List<ushort>;
                        for (int index = 7; requests != null && index < requests.Count; index += 5)
                        {
                            if (requests[index] > 0)
                            {
                                return true;
                            }
                        }
                        break;
                    case ConnectionSettings.CommunicationMode.SelectPLCNetwork:
                        // Protocol tables are looked up by the one-based connection number.
                        PLCProtocolTable table = PLCProtocolTable.GetPLCProtocolTable(plcProtocolTableList, i + 1);
                        if (table != null && table.CommunicationRequestList.Exists(request => request.RemoteHostNo > 0))
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }
    }
}
