using Xunit;
using PanelErrorLogHandler = TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler;

namespace WindLDR.Tests
{
    public class PreferencesStartTests
    {
        // What WINDLDR.MainForm.Main does after the licence check: the settings database first,
        // then the error log, which reads NV4PREFERENCES.INI.
        [Fact]
        public void Start_SettingsDatabaseRegistersPreferencesForErrorLog()
        {
            // As at a fresh start: other tests may have taken the database and removed its profiles.
            System.Reflection.FieldInfo instance = typeof(WindOINV3.ProjectDB.ConfigurationDataBase).GetField("_DefaultInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object taken = instance.GetValue(null);
            instance.SetValue(null, null);
            try
            {
                WindOINV3.ProjectDB.ConfigurationDataBase configurationDataBase = WindOINV3.ProjectDB.ConfigurationDataBase.Default;

                PanelErrorLogHandler.Instance.RegisterErrorLogDelegate();

                Assert.True(WindOINV3.ConfigurationManager.Configuration.IsProfilePresent("NV4PREFERENCES.INI"));
            }
            finally
            {
                instance.SetValue(null, taken ?? instance.GetValue(null));
            }
        }
    }
}
