using System.Drawing;
using System.IO;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelTextAndScreenDataTests
    {
        // Job: a multi-state lamp's stroke texts are measured in fixed cells (size wide, twice the
        // size high) before the drawing and the serialiser place them.
        [Fact]
        public void MultiStateLamp_StrokeTextMeasuredInFixedCells()
        {
            // The editor's start (WNVManager.InitWindOIWNV4OptionCDC) sets the options' font size
            // that each new state takes.
            string oldFontSize = WindOINV4OptionsCDC.Instance.FontSize;
            WindOINV4OptionsCDC.Instance.FontSize = "12";
            try
            {
                var lamp = new MultiStateLampCDC();
                lamp.FontType = FontInformationConstants.FONT_STROKE_TYPE;
                lamp.FontSizeIndex = 8;
                var state = lamp.StateDataArray[0];
                state.TextString = "ON";
                lamp.StateDataArray[0] = state;
                state = lamp.StateDataArray[1];
                state.TextString = "OFF" + System.Environment.NewLine + "LAMP 2";
                lamp.StateDataArray[1] = state;
                int width = 0, height = 0, size = 0;

                lamp.CalculateMultiStateStrokeFontTotalSize(ref width, ref height, ref size);

                Assert.Equal(8, size);
                Assert.Equal(6 * 8, width);
                Assert.Equal(2 * 16, height);
            }
            finally
            {
                WindOINV4OptionsCDC.Instance.FontSize = oldFontSize;
            }
        }

        // Job: a model's screen data read from its profile, loaded as SetCurrentOITypeAndModel
        // loads it (the program only reads screen data; the model profiles ship with it);
        // vertical mounting swaps the size.
        [Fact]
        public void ScreenData_ReadFromModelProfile()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = Path.Combine(folder, "NVSCREENTEST.INI");
            File.WriteAllText(path, "[GENERAL]\r\nScreenData=Present\r\n[BaseScreen]\r\nWidth=800\r\nHeight=480\r\nMaxScreens=3000\r\n");
            ScreeenData screenData = ConfigurationDataBase.Default.ScreeenData;
            string oldPath = screenData.ProfilePath, oldName = screenData.ProfileName;
            eInstallationType oldInstallation = ProjectSettingCDC.StaticInstallationForScreenData;
            try
            {
                screenData.Initialize(path);

                ProjectSettingCDC.StaticInstallationForScreenData = eInstallationType.E_HORIZONTAL_INSTALLATION;
                Assert.Equal(new Size(800, 480), screenData.QueryScreenWidthAndHeight("Base Screen"));
                Assert.Equal(3000, screenData.QueryMaxScreens("Base Screen"));
                ProjectSettingCDC.StaticInstallationForScreenData = eInstallationType.E_VERTICAL_INSTALLATION;
                Assert.Equal(new Size(480, 800), screenData.QueryScreenWidthAndHeight("Base Screen"));
            }
            finally
            {
                ProjectSettingCDC.StaticInstallationForScreenData = oldInstallation;
                Configuration.RemoveProfileFromProfileName("NVSCREENTEST.INI");
                screenData.ProfilePath = oldPath;
                screenData.ProfileName = oldName;
                Directory.Delete(folder, true);
            }
        }
    }
}
