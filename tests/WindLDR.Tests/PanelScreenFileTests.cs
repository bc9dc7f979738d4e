using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common.MultiOIType;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using WindOINV3.Serialization;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelScreenFileTests
    {
        // Job: a screen holding a part is saved into the project's folder by the editor's save
        // (SaveScreensData: the screen's file path, then SerializationManager.SaveScreen) and
        // read back as the project open reads each screen file (type from the file name, then
        // WNVManager.LoadScreen), with the part's kind, place, size and action mode equal.
        [Fact]
        public void BaseScreenWithABitButton_SavedIntoTheProjectAndReadBackEqual()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pscr_" + Guid.NewGuid().ToString("N"))).FullName;
            string oiType = ConfigurationDataBase.Default.GetCurrentOITypeString();
            HGHelper oiTypeHelper = CurrentOITypeHelper.Instance.CurrentOIType;
            Helper.GetSelectedUser selectedUser = Helper.getSelectedUser;
            ProjectCDC project = WNVManager.Default.projectCDC;
            try
            {
                // As the program has it by then: the error log, the main form's BACnet delegates
                // (a new project's settings need them), the panel type and the active user.
                if (GlobalFunctions.WindLDRIni == null)
                {
                    GlobalFunctions.WindLDRIni = new INIFile(Path.GetTempFileName());
                }
                ErrorLogHandler.Instance.ReadValuesFromIniFile();
                WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitializeBACNetManager();
                ConfigurationDataBase.Default.SetOIType("HG2G-5F");
                RepresentationManager.Default.Initialize(); // a new project's part views: the button saves its colours in their layers
                RepresentationManager.Default.ReadRepresentationData();
                Helper.getSelectedUser = () => XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_DEFAULT_CURRENT_USER_ACCOUNT_50");
                WNVManager.Default.projectCDC = project ?? new ProjectCDC();
                var screen = new DrawScreen(new DrawingPanel());
                var saved = (ScreenPropertyComponent)screen.GetComponent();
                saved.Type = "Base Screen";
                saved.Number = 7;
                saved.Title = "Pump";
                var part = (PartObjectComponent)screen.CreateDrawComponent(new Point(10, 10), new Point(69, 39), "BITBUTTON").GetComponent();
                ((BitButtonCDC)part.partDataCDC).ActionMode = eActionMode.E_TOGGLE;
                // The screen draws the placed part, which writes its place into the part's data.
                using (Bitmap bitmap = new Bitmap(100, 60))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    screen.Components.Paint(g);
                }

                saved.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(saved, folder);
                SerializationManager.Default.SaveScreen(saved, true);
                var loaded = new ScreenPropertyComponent();
                loaded.FilePath = saved.FilePath;
                loaded.Type = WNVManager.Default.GetScreenTypeFromFileName(Path.GetFileName(saved.FilePath));

                Assert.Equal("BS0007.O2F", Path.GetFileName(saved.FilePath));
                Assert.True(WNVManager.Default.LoadScreen(loaded));
                Assert.Equal(new object[] { "Base Screen", 7, "Pump" }, new object[] { loaded.Type, loaded.Number, loaded.Title });
                var read = (PartObjectComponent)loaded.ComponentsCollection.Single();
                Assert.Equal(eActionMode.E_TOGGLE, ((BitButtonCDC)read.partDataCDC).ActionMode);
                Assert.Equal(new[] { new Point(10, 10), new Point(69, 39) }, new[] { read.StartPoint, read.EndPoint });
            }
            finally
            {
                WNVManager.Default.projectCDC = project;
                Helper.getSelectedUser = selectedUser;
                ConfigurationDataBase.Default.SetOIType(oiType);
                CurrentOITypeHelper.Instance.CurrentOIType = oiTypeHelper;
                Directory.Delete(folder, true);
            }
        }

        // Job: a screen holding a multi-function button with two bit write commands is saved as
        // the editor saves it and read back as the project open reads it, with both commands.
        [Fact]
        public void BaseScreenWithAMultiFunctionButton_SavedAndReadBackWithItsCommands()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pscr_" + Guid.NewGuid().ToString("N"))).FullName;
            string oiType = ConfigurationDataBase.Default.GetCurrentOITypeString();
            HGHelper oiTypeHelper = CurrentOITypeHelper.Instance.CurrentOIType;
            Helper.GetSelectedUser selectedUser = Helper.getSelectedUser;
            ProjectCDC project = WNVManager.Default.projectCDC;
            try
            {
                if (GlobalFunctions.WindLDRIni == null)
                {
                    GlobalFunctions.WindLDRIni = new INIFile(Path.GetTempFileName());
                }
                ErrorLogHandler.Instance.ReadValuesFromIniFile();
                WindOINV3.DialogEventHandlers.CommonDelegateBACnet.Instance.InitializeBACNetManager();
                ConfigurationDataBase.Default.SetOIType("HG2G-5F");
                RepresentationManager.Default.Initialize();
                RepresentationManager.Default.ReadRepresentationData();
                Helper.getSelectedUser = () => XMLResourceManager.Default.GetMLString("WNV_STATUSBAR_DEFAULT_CURRENT_USER_ACCOUNT_50");
                WNVManager.Default.projectCDC = project ?? new ProjectCDC();
                var screen = new DrawScreen(new DrawingPanel());
                var saved = (ScreenPropertyComponent)screen.GetComponent();
                saved.Type = "Base Screen";
                saved.Number = 8;
                saved.Title = "Pump";
                var part = (PartObjectComponent)screen.CreateDrawComponent(new Point(10, 10), new Point(69, 39), "MULTIBUTTON").GetComponent();
                var commands = ((MultiFunctionButtonCDC)part.partDataCDC).LstCommandType;
                commands.Clear();
                commands.Add(new BitWriteCommandCDC(1));
                commands.Add(new BitWriteCommandCDC(2));
                using (Bitmap bitmap = new Bitmap(100, 60))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    screen.Components.Paint(g);
                }

                saved.FilePath = WNVScreenEntityManager.Default.GetFilePathForScreen(saved, folder);
                SerializationManager.Default.SaveScreen(saved, true);
                var loaded = new ScreenPropertyComponent();
                loaded.FilePath = saved.FilePath;
                loaded.Type = WNVManager.Default.GetScreenTypeFromFileName(Path.GetFileName(saved.FilePath));

                Assert.True(WNVManager.Default.LoadScreen(loaded));
                var read = (PartObjectComponent)loaded.ComponentsCollection.Single();
                Assert.Equal(2, ((MultiFunctionButtonCDC)read.partDataCDC).LstCommandType.OfType<BitWriteCommandCDC>().Count());
                Assert.Equal(new[] { new Point(10, 10), new Point(69, 39) }, new[] { read.StartPoint, read.EndPoint });
            }
            finally
            {
                WNVManager.Default.projectCDC = project;
                Helper.getSelectedUser = selectedUser;
                ConfigurationDataBase.Default.SetOIType(oiType);
                CurrentOITypeHelper.Instance.CurrentOIType = oiTypeHelper;
                Directory.Delete(folder, true);
            }
        }

        // Job: the screen upgrade loads a screen and saves it again in the current layout; a
        // screen that is neither a base nor a popup screen is not upgraded and is not reported so.
        [Fact]
        public void ScreenVersionUp_ScreenOfNeitherTypeIsNotReportedUpgraded()
        {
            if (GlobalFunctions.WindLDRIni == null)
            {
                GlobalFunctions.WindLDRIni = new INIFile(Path.GetTempFileName());
            }
            ErrorLogHandler.Instance.ReadValuesFromIniFile();
            var screen = new ScreenPropertyComponent();
            screen.Type = WNVManager.Default.GetScreenTypeFromFileName("XS0001.O2F");

            Assert.False(new ScreenSerializer(screen).VersionUp());
        }
    }
}
