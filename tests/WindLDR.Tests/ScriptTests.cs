/*
 * Checks how ConfigManager turns a data type name into a script data type; the answer depends on
 * which launcher asks.
 */
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;
using Xunit;

namespace WindLDR.Tests
{
    public class ScriptTests
    {
        [Fact]
        public void ScriptDataType_IsReadByTheLaunchersOwnTypeList()
        {
            ConfigManager config = ConfigManager.Instance;

            Assert.Equal(eDataType.E_DT_LONG, config.GetDataType("BIN32(L)", ScriptLauncher.WLR));
            Assert.Equal(eDataType.E_DT_BCD8, config.GetDataType("BCD8(EB)", ScriptLauncher.WNV));
            // The ladder side has no BCD types: the code falls back to a word.
            Assert.Equal(eDataType.E_DT_WORD, config.GetDataType("BCD8(EB)", ScriptLauncher.WLR));
            // An empty name gives E_DT_INVALID_DATATYPE rather than the word fallback. So does
            // BIN16(I) when asked with the MonitorCustom launcher.
            Assert.Equal(eDataType.E_DT_INVALID_DATATYPE, config.GetDataType(string.Empty, ScriptLauncher.WNV));
            Assert.Equal(eDataType.E_DT_INVALID_DATATYPE, config.GetDataType("BIN16(I)", ScriptLauncher.MonitorCustom));
        }
    }
}
