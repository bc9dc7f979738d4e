using System;
using System.IO;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager;
using WindOINV3.ConfigurationManager;
using Xunit;

namespace WindLDR.Tests
{
    public class ReadWriteThreadTests
    {
        // Job: forced monitor shutdown. When the monitor's read/write loop ends by a fault (here: a
        // monitor made with only its protocol has no PLC status queue, so the loop fails at once)
        // while no stop was asked, the fault is logged and the owner's shutdown handler is called.
        [Fact]
        public void ReadWriteThread_FaultWithoutStop_CallsForcedShutdownHandler()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string preferences = Path.Combine(folder, "NV4PREFERENCES.INI");
            string logName = "NV4Test~" + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(preferences, "[ERROR_LOG]\r\nLOG_FILE_NAME=" + logName + "\r\nMAX_LOG_FILE_SIZE=4KB\r\n");
            Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            Configuration.AddProfile(preferences);
            bool wasPanelEditor = GlobalFunctions.IsWNV4;
            GlobalFunctions.IsWNV4 = true;
            try
            {
                // The error log reads this test's profile now, not what an earlier test left in it.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
                var monitor = new MonitorSimulationMgr((WindLDR.CommonInterfaces.IProtocol)null);
                bool shutDown = false;
                monitor.DelegateForcedMonitorShutdown = () => shutDown = true;

                monitor.ReadWriteThread();

                Assert.True(shutDown);
            }
            finally
            {
                GlobalFunctions.IsWNV4 = wasPanelEditor;
                Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
                Directory.Delete(folder, true);
                File.Delete(Path.Combine(Path.GetTempPath(), logName));
            }
        }
    }
}
