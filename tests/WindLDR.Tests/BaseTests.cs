/*
 * Checks that the panel editor's error log handler writes an entry to the log file named in its
 * preferences file. The test registers a temporary NV4PREFERENCES.INI as a Configuration profile
 * and switches GlobalFunctions.IsWNV4 on before reading the settings. Both are process-wide, so
 * the finally block puts them back and removes the files.
 */
using System;
using System.IO;
using WindLDR.Globals.Functions;
using WindOINV3.ConfigurationManager;
using Xunit;
using PanelErrorLog = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog;
using PanelErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

namespace WindLDR.Tests
{
    public class BaseTests
    {
        [Fact]
        public void PanelErrorLog_EntryWrittenToLogFileNamedInPreferences()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string preferences = Path.Combine(folder, "NV4PREFERENCES.INI");
            string logName = "NV4Test~" + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(preferences, "[ERROR_LOG]\r\nLOG_FILE_NAME=" + logName + "\r\nMAX_LOG_FILE_SIZE=4KB\r\n");
            bool wasPanelEditor = GlobalFunctions.IsWNV4;
            // Any profile already registered under this name is dropped first, so the temporary
            // file is the one that gets read.
            Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            Configuration.AddProfile(preferences);
            GlobalFunctions.IsWNV4 = true;
            try
            {
                PanelErrorLogHandler.Instance.ReadValuesFromIniFile();
                PanelErrorLogHandler.Instance.AddErrorLog(new PanelErrorLog("Screen file missing", "at Open()"));

                string log = File.ReadAllText(Path.Combine(Path.GetTempPath(), logName));
                // A line of 120 asterisks must come before the entry's message in the log.
                Assert.True(log.IndexOf(new string('*', 120)) < log.IndexOf("Screen file missing"));
                Assert.Contains("Exception Type", log);
            }
            finally
            {
                GlobalFunctions.IsWNV4 = wasPanelEditor;
                Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
                File.Delete(Path.Combine(Path.GetTempPath(), logName));
                Directory.Delete(folder, true);
            }
        }
    }
}
