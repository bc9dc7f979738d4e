using Xunit;
using PanelErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

namespace WindLDR.Tests
{
    // Parked: under Mono ConfigurationDataBase's constructor stops at shell32
    // SHGetSpecialFolderLocation (DllNotFoundException). Runs where shell32 exists.
    public class Inis8StartTests
    {
        // What WINDLDR.MainForm.Main does after the licence check: the settings database first,
        // then the error log, which reads NV4PREFERENCES.INI.
        [Fact]
        public void Start_SettingsDatabaseRegistersPreferencesForErrorLog()
        {
            WindOINV3.ProjectDB.ConfigurationDataBase configurationDataBase = WindOINV3.ProjectDB.ConfigurationDataBase.Default;

            PanelErrorLogHandler.Instance.RegisterErrorLogDelegate();

            Assert.True(WindOINV3.ConfigurationManager.Configuration.IsProfilePresent("NV4PREFERENCES.INI"));
        }
    }
}
