/*
 * Tests that drive the shared PortManager.Default and the device sessions against a peer on
 * loopback: a TcpListener or TcpClient in the test plays the panel or partner application and
 * checks the exact bytes on the wire. Each port test follows the same order: OpenPort with a
 * CommunicationCDC, then WriteToPort or ReadFromPort, then ClosePort with the same settings in
 * finally. The port object and the flags GlobalFunctions.IsSimulatorMode and
 * PortManager.Default.IsMonitor are static, so every test that sets them resets them in finally,
 * and the tests rely on running one at a time. AnswerPanelCommands is a small scripted panel that
 * answers framed requests with checksummed replies.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.DeviceCommunication;
using WindOINV4.SimulatorUtility;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The panel's Ethernet maintenance port as the sessions open it through PortManager, at an
    /// address on this machine.
    /// </summary>
    public class PanelCommunicationTests
    {
        [Fact]
        public void PanelPortCarriesBytesBothWaysAndAnAbsentPanelIsReportedUnavailable()
        {
            // Port 0 lets the system pick a free port; the chosen one is read back from
            // LocalEndpoint and becomes the maintenance port in the settings.
            TcpListener panel = new TcpListener(IPAddress.Loopback, 0);
            panel.Start();
            CommunicationCDC settings = new CommunicationCDC { m_byPortType = 3, m_sCurrentIPAddress = "127.0.0.1" };
            settings.CurrentMaintenancePortNumber = ((IPEndPoint)panel.LocalEndpoint).Port;
            string error = string.Empty;
            try
            {
                // OpenPort connects out to the listener, so AcceptTcpClient below returns the
                // connection that the port opened.
                Assert.True(PortManager.Default.OpenPort(settings, ref error));
                using (TcpClient connection = panel.AcceptTcpClient())
                {
                    List<byte> command = new List<byte> { 0x05, (byte)'0', (byte)'1', (byte)'A', (byte)'B', 0x0D };
                    uint written;
                    Assert.True(PortManager.Default.WriteToPort(command, command.Count, out written, 1000));
                    byte[] received = new byte[command.Count];
                    int count = 0;
                    // A single Read can return fewer bytes than asked for, so the loop keeps
                    // reading at the current count until all six command bytes have arrived.
                    while (count < received.Length)
                    {
                        count += connection.GetStream().Read(received, count, received.Length - count);
                    }
                    Assert.Equal(command.ToArray(), received);

                    // The panel's three-byte answer must come back whole from a ReadFromPort asked
                    // for exactly 3 bytes within its 2000 ms timeout.
                    connection.GetStream().Write(new byte[] { 0x06, (byte)'0', (byte)'1' }, 0, 3);
                    List<byte> reply = new List<byte>();
                    uint read;
                    Assert.True(PortManager.Default.ReadFromPort(reply, 3, out read, 2000));
                    Assert.Equal(new byte[] { 0x06, (byte)'0', (byte)'1' }, reply.ToArray());
                }
            }
            finally
            {
                // Closing in finally frees the shared port even when an assert fails, so later
                // tests can open it again.
                PortManager.Default.ClosePort(settings);
                panel.Stop();
            }

            // With the listener stopped nothing accepts on that port, so opening with the same
            // settings fails and the error is the localized string for that resource key.
            Assert.False(PortManager.Default.OpenPort(settings, ref error));
            Assert.Equal(XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50"), error);
        }

        /// <summary>
        /// A reply longer than the port's 4096-byte receive buffer is read whole.
        /// </summary>
        [Fact]
        public void PanelPortReadsAReplyLongerThanItsReceiveBuffer()
        {
            TcpListener panel = new TcpListener(IPAddress.Loopback, 0);
            panel.Start();
            CommunicationCDC settings = new CommunicationCDC { m_byPortType = 3, m_sCurrentIPAddress = "127.0.0.1" };
            settings.CurrentMaintenancePortNumber = ((IPEndPoint)panel.LocalEndpoint).Port;
            string error = string.Empty;
            try
            {
                Assert.True(PortManager.Default.OpenPort(settings, ref error));
                using (TcpClient connection = panel.AcceptTcpClient())
                {
                    // 5000 bytes exceed the 4096-byte buffer; byte i holds i mod 256, so a chunk
                    // repeated or dropped at the 4096 boundary changes the content compared below.
                    byte[] data = new byte[5000];
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = (byte)i;
                    }
                    connection.GetStream().Write(data, 0, data.Length);
                    List<byte> reply = new List<byte>();
                    uint read;
                    // All 5000 bytes must be gathered within the 2000 ms timeout, which takes more
                    // than one fill of the receive buffer.
                    Assert.True(PortManager.Default.ReadFromPort(reply, (uint)data.Length, out read, 2000));
                    Assert.Equal(data, reply.ToArray());
                }
            }
            finally
            {
                PortManager.Default.ClosePort(settings);
                panel.Stop();
            }
        }

        /// <summary>
        /// In the simulator the port is the monitor listener on loopback that the simulated
        /// panel connects to, one connection a message.
        /// </summary>
        [Fact]
        public void SimulatorMonitorPortCarriesBytesBothWaysThroughTheLoopbackListener()
        {
            // Starting and stopping a listener on port 0 finds a port that is free at this moment;
            // the monitor listener is then opened on it through the ToGetMonitorPort hook.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int monitorPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            TCPSocketUtility.ToGetMonitorPort = () => monitorPort;
            // In simulator mode OpenPort succeeds with an empty CommunicationCDC, since no IP
            // address or port number from the settings is involved.
            GlobalFunctions.IsSimulatorMode = true;
            CommunicationCDC settings = new CommunicationCDC();
            string error = string.Empty;
            try
            {
                Assert.True(PortManager.Default.OpenPort(settings, ref error));

                // The simulated panel connects and reads to end of stream, so its result equals
                // the command only if the port side sends it and then closes that connection.
                Task<byte[]> panelReads = Task.Run(() =>
                {
                    using (TcpClient panel = new TcpClient("127.0.0.1", monitorPort))
                    using (MemoryStream received = new MemoryStream())
                    {
                        panel.GetStream().CopyTo(received);
                        return received.ToArray();
                    }
                });
                List<byte> command = new List<byte> { 0x05, (byte)'A', (byte)'B', 0x0D };
                uint written;
                Assert.True(PortManager.Default.WriteToPort(command, command.Count, out written, 1000));
                Assert.Equal(command.ToArray(), panelReads.Result);

                // The answer arrives on a second, separate connection that closes right after its
                // four bytes.
                Task panelAnswers = Task.Run(() =>
                {
                    using (TcpClient panel = new TcpClient("127.0.0.1", monitorPort))
                    {
                        panel.GetStream().Write(new byte[] { 0x06, (byte)'0', (byte)'3', 0x0D }, 0, 4);
                    }
                });
                List<byte> reply = new List<byte>();
                uint read;
                // Asking for 2 of the 4 bytes leaves the rest pending: the second ReadFromPort
                // gets '3' and CR from the same message without a new connection.
                Assert.True(PortManager.Default.ReadFromPort(reply, 2, out read, 1000));
                panelAnswers.Wait();
                Assert.Equal(new byte[] { 0x06, (byte)'0' }, reply.ToArray());
                reply.Clear();
                Assert.True(PortManager.Default.ReadFromPort(reply, 2, out read, 1000));
                Assert.Equal(new byte[] { (byte)'3', 0x0D }, reply.ToArray());
            }
            finally
            {
                PortManager.Default.ClosePort(settings);
                // Resetting the static flag keeps later tests on the Ethernet path.
                GlobalFunctions.IsSimulatorMode = false;
            }
        }

        /// <summary>
        /// A message from the simulated panel shorter than the request is reported with the
        /// count it holds, not the count asked for.
        /// </summary>
        [Fact]
        public void SimulatorMonitorPortReportsTheBytesOfAShortMessage()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int monitorPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            TCPSocketUtility.ToGetMonitorPort = () => monitorPort;
            GlobalFunctions.IsSimulatorMode = true;
            CommunicationCDC settings = new CommunicationCDC();
            string error = string.Empty;
            try
            {
                Assert.True(PortManager.Default.OpenPort(settings, ref error));
                // The panel writes three bytes and closes, so the message ends before the six
                // bytes requested below.
                using (TcpClient panel = new TcpClient("127.0.0.1", monitorPort))
                {
                    panel.GetStream().Write(new byte[] { 0x02, (byte)'0', (byte)'0' }, 0, 3);
                }
                List<byte> reply = new List<byte>();
                uint read;
                // The return value is not asserted here; the test checks only that read reports 3,
                // the count the message held, and that the list holds those bytes.
                PortManager.Default.ReadFromPort(reply, 6, out read, 1000);
                Assert.Equal(3u, read);
                Assert.Equal(new byte[] { 0x02, (byte)'0', (byte)'0' }, reply.ToArray());
            }
            finally
            {
                PortManager.Default.ClosePort(settings);
                GlobalFunctions.IsSimulatorMode = false;
            }
        }

        /// <summary>
        /// The panel identified as the program does it (DeviceCommunicationManager.Identify, the
        /// anonymous Ethernet session): go online (AB) and read the panel's details (AD) from a
        /// panel on loopback; with no panel listening the identification fails, reported to the
        /// caller (monitor mode shows no dialog).
        /// </summary>
        [Fact]
        public void PanelIsIdentifiedOverEthernetAndAnAbsentPanelFails()
        {
            TcpListener panel = new TcpListener(IPAddress.Loopback, 0);
            panel.Start();
            int port = ((IPEndPoint)panel.LocalEndpoint).Port;
            // The address used for identification is given through the IP address browser list of
            // m_IPAddressCDC, with single drop.
            CommunicationCDC settings = new CommunicationCDC { m_byPortType = 3, m_eMultiDrop = e_MultiDrop.e_SingleDrop, m_IPAddressCDC = new IPAddressCDC() };
            settings.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Add(new IPAddressBrowser { IPAddress = "127.0.0.1" });
            settings.CurrentMaintenancePortNumber = port;
            // Series 52 (HG3G), type 0, 1 MB free, system 4.60, communication 1.00.
            Task panelAnswers = Task.Run(() => AnswerPanelCommands(panel, new Dictionary<string, string>
            {
                { "AB", "01" },
                { "AD", "3400" + new string('0', 8) + "00100000" + "0460" + "0100" }
            }));
            DeviceCDC device = new DeviceCDC();
            try
            {
                // The "34" at the start of the AD data is hexadecimal 0x34 = 52, the series ID
                // asserted next.
                Assert.True(DeviceCommunicationManager.Default.Identify(settings, ref device, false));
                Assert.Equal(52, device.m_unSeriesID);
                // The eight hex digits 00100000 from the AD data are 0x100000 = 1,048,576, stored
                // as a decimal string.
                Assert.Equal("1048576", settings.m_sFreeMemorySpace);
                Assert.Equal("4.60", settings.m_sRuntimeVersion);
            }
            finally
            {
                panel.Stop();
                // Stopping the listener lets the panel task end; the bounded Wait keeps a stuck
                // task from hanging the test, and its result is not asserted.
                panelAnswers.Wait(5000);
            }

            // The listener is stopped, so this Identify finds no panel; IsMonitor is reset in
            // finally because PortManager.Default is shared by all tests.
            PortManager.Default.IsMonitor = true;
            try
            {
                Assert.False(DeviceCommunicationManager.Default.Identify(settings, ref device, false));
            }
            finally
            {
                PortManager.Default.IsMonitor = false;
            }
        }

        /// <summary>
        /// An expansion module update over Ethernet where one slot's module has no software in the
        /// project and a later slot's module is sent and acknowledged: the update as a whole fails.
        /// </summary>
        [Fact]
        public void ExpansionModuleUpdateFailsWhenASlotHasNoSoftwareThoughALaterSlotIsSent()
        {
            TcpListener panel = new TcpListener(IPAddress.Loopback, 0);
            panel.Start();
            CommunicationCDC settings = new CommunicationCDC { m_byPortType = 3, m_sCurrentIPAddress = "127.0.0.1" };
            settings.CurrentMaintenancePortNumber = ((IPEndPoint)panel.LocalEndpoint).Port;
            // A temporary file holds the four bytes sent as the digital module's software; it is
            // deleted in finally.
            string software = Path.GetTempFileName();
            File.WriteAllBytes(software, new byte[] { 1, 2, 3, 4 });
            ExpansionModuleCDC modules = new ExpansionModuleCDC();
            // Slot 1 is an adapter module and no software data is set for that type, while slot
            // 2's digital module gets DigitalModuleSoftwareData below.
            modules.ExpansionModuleDataListFromHMI.Add(new ExpansionModuleDataCDC { SlotNumber = 1, PLCCode = 1, PLCTypeCode = PLCTypeCode.AdapterModule, Version = "1.00" });
            modules.ExpansionModuleDataListFromHMI.Add(new ExpansionModuleDataCDC { SlotNumber = 2, PLCCode = 2, PLCTypeCode = PLCTypeCode.DigitalModule, Version = "1.00" });
            modules.DigitalModuleSoftwareData = new ExpansionModuleSoftwareDataCDC { Version = "2.00", PLCSoftwarePath = software };
            // HGxGEthernetSession is looked up by name and created by reflection with the
            // settings; its m_DeviceAPI field is then set to HOSTLINK and linked back to the
            // session before the download.
            Session session = (Session)System.Activator.CreateInstance(typeof(Session).Assembly.GetType("WindOINV3.DeviceCommunication.HGxGEthernetSession"), settings);
            DeviceAPI api = (DeviceAPI)session.GetType().GetField("m_DeviceAPI").GetValue(session);
            api.SetProtocol(eProtocolType.HOSTLINK);
            api.SetSession(session);
            string error = string.Empty;
            try
            {
                Assert.True(PortManager.Default.OpenPort(settings, ref error));
                // The FI command (ENQ ... CR), then the software in one block (STX, 4 bytes, ETX,
                // checksum): each is acknowledged.
                Task panelAnswers = Task.Run(() =>
                {
                    using (TcpClient connection = panel.AcceptTcpClient())
                    {
                        NetworkStream stream = connection.GetStream();
                        byte[] ack = { 0x06, (byte)'0', (byte)'0', (byte)'F', (byte)'F', 0x0D };
                        // Bytes are skipped up to the CR that ends the FI request before the first
                        // acknowledgement is sent.
                        while (stream.ReadByte() != 0x0D)
                        {
                        }
                        stream.Write(ack, 0, ack.Length);
                        // One STX, four software bytes, one ETX and a one-byte checksum make the
                        // seven bytes consumed before the second acknowledgement.
                        for (int i = 0; i < 7; i++)
                        {
                            stream.ReadByte();
                        }
                        stream.Write(ack, 0, ack.Length);
                    }
                });

                // Slot 2's software is sent and acknowledged, yet the call returns false because
                // slot 1 had no software; the Wait confirms both exchanges with the panel took
                // place.
                Assert.False(session.DownloadExpansionModuleSoftware(modules, false));
                Assert.True(panelAnswers.Wait(5000));
            }
            finally
            {
                PortManager.Default.ClosePort(settings);
                panel.Stop();
                File.Delete(software);
            }
        }

        /// <summary>
        /// A partner application's request to the editor's TCP server, served as WNVManager's
        /// server thread hands each connection to ClientTcpIpManager, with a correct BCC but a
        /// non-hex device code gets the negative reply, not a closed connection.
        /// </summary>
        [Fact]
        public void PartnerRequestWithNonHexDeviceCodeGetsTheNegativeReply()
        {
            // The listener only produces the accepted socket and is stopped as soon as both ends
            // of the connection exist.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            using (TcpClient partner = new TcpClient("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port))
            {
                TcpClient accepted = server.AcceptTcpClient();
                server.Stop();
                // The manager is set up with the accepted connection and run on its own task, as
                // the server thread does for each connection.
                WindOINV3.ClientTcpIpManager client = new WindOINV3.ClientTcpIpManager { tcpClient = accepted, networkStream = accepted.GetStream(), isRunning = true };
                Task serving = Task.Run(() => client.ReadWrite());
                // "0000LZZ", its BCC (XOR 0x4C), CR; the reply is NAK, 00, "212", its BCC (XOR 0x24), CR.
                byte[] request = System.Text.Encoding.ASCII.GetBytes("0000LZZ4C\r");
                partner.GetStream().Write(request, 0, request.Length);
                // With the receive timeout a missing reply makes ReadByte throw after 5000 ms
                // instead of blocking the test.
                partner.ReceiveTimeout = 5000;
                MemoryStream reply = new MemoryStream();
                int value;
                // Reading stops at nine bytes or at end of stream; if the server closes the
                // connection instead of answering, fewer bytes arrive and the comparison fails.
                while (reply.Length < 9 && (value = partner.GetStream().ReadByte()) >= 0)
                {
                    reply.WriteByte((byte)value);
                }
                Assert.Equal(new byte[] { 0x15, 0x00, 0x00, (byte)'2', (byte)'1', (byte)'2', (byte)'2', (byte)'4', 0x0D }, reply.ToArray());
                // Closing the partner side ends ReadWrite's input; the bounded Wait lets the
                // serving task finish without failing the test if it does not.
                partner.Close();
                serving.Wait(5000);
            }
        }

        /// <summary>
        /// A panel on one connection: each request (ENQ, station, FF, two command letters,
        /// checksum, CR) is answered with STX, the station, FF, the command's data, ETX, the XOR
        /// checksum and CR, until the connection closes.
        /// </summary>
        private static void AnswerPanelCommands(TcpListener panel, Dictionary<string, string> answers)
        {
            // One connection is served until ReadByte returns -1 at end of stream, when the client
            // closes it.
            using (TcpClient connection = panel.AcceptTcpClient())
            {
                NetworkStream stream = connection.GetStream();
                List<byte> request = new List<byte>();
                int value;
                while ((value = stream.ReadByte()) >= 0)
                {
                    request.Add((byte)value);
                    // Bytes collect until CR, so each complete request is answered once, in the
                    // order received.
                    if (value != 0x0D)
                    {
                        continue;
                    }
                    // Bytes 5 and 6 are the command letters: ENQ at 0, the station digits at 1 and
                    // 2, FF at 3 and 4.
                    string command = System.Text.Encoding.ASCII.GetString(request.ToArray(), 5, 2);
                    request.Clear();
                    List<byte> reply = new List<byte> { 0x02, (byte)'0', (byte)'0', (byte)'F', (byte)'F' };
                    // A command missing from the dictionary throws KeyNotFoundException, which
                    // ends the task and closes the connection.
                    reply.AddRange(System.Text.Encoding.ASCII.GetBytes(answers[command]));
                    reply.Add(0x03);
                    // The checksum XORs every byte from STX through ETX and is sent as two
                    // uppercase hex digits, then CR.
                    byte checksum = 0;
                    foreach (byte item in reply)
                    {
                        checksum ^= item;
                    }
                    reply.AddRange(System.Text.Encoding.ASCII.GetBytes(checksum.ToString("X2")));
                    reply.Add(0x0D);
                    stream.Write(reply.ToArray(), 0, reply.Count);
                }
            }
        }
    }
}
