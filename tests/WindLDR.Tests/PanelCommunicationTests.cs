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
                    List<byte> command = new List<byte> { 0x05, (byte)'0', (byte)'1', (byte)'A', (byte)'B', 0x0D };
                    uint written;
                    Assert.True(PortManager.Default.WriteToPort(command, command.Count, out written, 1000));
                    byte[] received = new byte[command.Count];
                    int count = 0;
                    while (count < received.Length)
                    {
                        count += connection.GetStream().Read(received, count, received.Length - count);
                    }
                    Assert.Equal(command.ToArray(), received);

                    connection.GetStream().Write(new byte[] { 0x06, (byte)'0', (byte)'1' }, 0, 3);
                    List<byte> reply = new List<byte>();
                    uint read;
                    Assert.True(PortManager.Default.ReadFromPort(reply, 3, out read, 2000));
                    Assert.Equal(new byte[] { 0x06, (byte)'0', (byte)'1' }, reply.ToArray());
                }
            }
            finally
            {
                PortManager.Default.ClosePort(settings);
                panel.Stop();
            }

            Assert.False(PortManager.Default.OpenPort(settings, ref error));
            Assert.Equal(XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_IS_NOT_AVAILABLE_50"), error);
        }

        /// <summary>
        /// In the simulator the port is the monitor listener on loopback that the simulated
        /// panel connects to, one connection a message.
        /// </summary>
        [Fact]
        public void SimulatorMonitorPortCarriesBytesBothWaysThroughTheLoopbackListener()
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

                Task panelAnswers = Task.Run(() =>
                {
                    using (TcpClient panel = new TcpClient("127.0.0.1", monitorPort))
                    {
                        panel.GetStream().Write(new byte[] { 0x06, (byte)'0', (byte)'3', 0x0D }, 0, 4);
                    }
                });
                List<byte> reply = new List<byte>();
                uint read;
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
                GlobalFunctions.IsSimulatorMode = false;
            }
        }
    }
}
