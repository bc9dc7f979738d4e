using System;
using System.IO;
using WindOINV3.ConfigurationManager;
using Xunit;
using PanelErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

namespace WindLDR.Tests
{
    public class PanelErrorLogPreferencesTests
    {
        // The settings database registers NV4PREFERENCES.INI from the preferences folder before the
        // file exists there (first start); the error log must come up on that empty profile.
        [Fact]
        public void PanelErrorLog_ComesUpOnPreferencesProfileNotYetWritten()
        {
            string preferences = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "NV4PREFERENCES.INI");
            Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            try
            {
                Assert.True(Configuration.AddProfile(preferences));

                PanelErrorLogHandler.Instance.ReadValuesFromIniFile();

                Assert.Equal(Path.GetTempPath() + "NV4LogFile~0001.txt", PanelErrorLogHandler.logFileName);
            }
            finally
            {
                Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            }
        }
    }
}
