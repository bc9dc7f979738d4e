using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV4.Simulator;
using WindOINV4.SimulatorUtility;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelSimulatorTests
    {
        // Job: the panel editor starts the simulator as WindOINV4.Simulator.exe in the folder of WindLDR.exe
        // (MainForm.StartSimulatorProcess): the built program's folder holds it, and it starts from there (without
        // the editor's window handle its load closes the window at once).
        [Fact]
        public void Simulator_StandsBesideTheProgram_AndStartsFromThere()
        {
            // The program's folder as the build leaves it: bin/<configuration>/net48 of WindLDR.csproj.
            DirectoryInfo tests = new DirectoryInfo(Path.GetDirectoryName(typeof(PanelSimulatorTests).Assembly.Location));
            string program = Path.Combine(tests.Parent.Parent.Parent.Parent.Parent.FullName, "bin", tests.Parent.Name, tests.Name);
            Assert.True(File.Exists(Path.Combine(program, "WindLDR.exe")), program);
            // A user of its own: the preference files an install supplies, and a temporary folder for its log.
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string preferences = Directory.CreateDirectory(Path.Combine(home, "Talvinia", "WindOINV.NET")).FullName;
            File.WriteAllText(Path.Combine(preferences, "NV4PREFERENCES.INI"), "");
            File.WriteAllText(Path.Combine(preferences, "SIMULATORPREFERENCES.INI"), "");
            var start = new ProcessStartInfo(Path.Combine(program, "WindOINV4.Simulator.exe")) { UseShellExecute = false, WorkingDirectory = program };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            start.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(home, "tmp")).FullName;
            try
            {
                using (Process simulator = Process.Start(start))
                {
                    Assert.True(simulator.WaitForExit(120000));
                    Assert.Equal(0, simulator.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        // A press on the simulator's screen reaches the panel runtime on its mouse port as
        // STX '1' "clicked|X|Y" CR, in the runtime's own coordinates: on a panel installed turned
        // by 270 degrees, (10, 30) on a 480-high picture is (450, 10).
        [Fact]
        public void ScreenPress_ReachesTheRuntimeInItsOwnCoordinates()
        {
            bool simulatorMode = GlobalFunctions.IsSimulatorMode, wnv4 = GlobalFunctions.IsWNV4;
            // The simulator's log settings, which the panel editor otherwise registers (through shell32).
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string preferences = Path.Combine(folder, "SIMULATORPREFERENCES.INI");
            File.WriteAllText(preferences, "[ERROR_LOG]\r\n");
            bool added = Configuration.AddProfile(preferences);
            try
            {
                SimulatorFormHandler handler = SimulatorFormHandler.Default;
                handler.ProjectInfo = new SimulatorProjectInfo();
                handler.ProjectInfo.SimulatorProjectSettingCDC.InstallationType = eInstallationType.E_ROTATE_BY_270_INSTALLATION;
                int port = TCPSocketUtility.CheckAndCreateAutoPort(8011);
                TCPSocketUtility.StartServerListening("127.0.0.1", port, ServerType.MouseInfoServer);
                using (TcpClient runtime = new TcpClient("127.0.0.1", port))
                {
                    handler.SendMouseData(new SimulatorFormHandler.MouseInfo { mouseClicked = 1, X = 10, Y = 30 }, new Rectangle(0, 0, 272, 480));
                    byte[] buffer = new byte[64];
                    int count = runtime.GetStream().Read(buffer, 0, buffer.Length);
                    Assert.Equal(new byte[] { 2, 49 }.Concat(Encoding.UTF8.GetBytes("1|450|10")).Concat(new byte[] { 13 }), buffer.Take(count));
                }
            }
            finally
            {
                TCPSocketUtility.CloseAndStopTCPServer();
                GlobalFunctions.IsSimulatorMode = simulatorMode;
                GlobalFunctions.IsWNV4 = wnv4;
                if (added)
                {
                    Configuration.RemoveProfileFromProfileName("SIMULATORPREFERENCES.INI");
                }
                Directory.Delete(folder, true);
            }
        }
    }
}
