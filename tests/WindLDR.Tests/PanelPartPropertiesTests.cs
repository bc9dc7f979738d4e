using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.ConfigurationManager;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager;
using Xunit;

namespace WindLDR.Tests
{
    public class PanelPartPropertiesTests
    {
        // Handlers show their dialog modally from the constructor: act on it once it is up, and
        // answer Yes to any message box it raises on the way.
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            bool done = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Stopped once the dialog is closed, before it can answer another test's box.
                if (done && !Application.OpenForms.Cast<Form>().Any(form => form is T && form.Visible))
                {
                    timer.Stop();
                    return;
                }
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Visible)
                    {
                        continue;
                    }
                    if (!done && form is T)
                    {
                        done = true;
                        // Acted on after this tick, so later ticks can answer its message boxes.
                        T shown = (T)form;
                        shown.BeginInvoke(new Action(() => act(shown)));
                        return;
                    }
                    if (done && !(form is T))
                    {
                        form.DialogResult = DialogResult.Yes;
                        return;
                    }
                }
            };
            timer.Start();
        }

        private static TControl Find<TControl>(Control parent) where TControl : Control
        {
            foreach (Control child in parent.Controls)
            {
                TControl found = child as TControl ?? Find<TControl>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static bool editorStarted;

        // The panel editor as the program's start and a new project leave it: a screen to place parts on.
        private static DrawScreen UsePanelEditor()
        {
            // Started once, as the program starts once.
            if (editorStarted)
            {
                return new DrawScreen(new DrawingPanel());
            }
            editorStarted = true;
            ConfigurationDataBase database = PanelProfileTests.UseShippedPanelData();
            // As the main form's load has it: the user's temporary folder (it holds the IP address
            // browser file, which the model's start reads and brings up to date), the dialogs' help
            // hook and the BACnet defaults a new project's settings take.
            string temporary = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(temporary, HGDefines.IPADDRESS_INI), "[TARGET IP ADDRESS]\r\n");
            WindOINV3.CDC.Helper.getTemporaryFolderPath = () => temporary;
            WindOINV3.CDC.Helper.HelpBtnClicked = WindOINV4.WNVHelp.WNVHelpFile.HelpButtonClicked;
            CommonDelegateBACnet.Instance.InitializeBACNetManager();
            // As the program's start has it: the error log's settings (the part library's start
            // logs a missing sample library folder) and the editor's option defaults (fonts, and
            // the flags OK clears when it keeps the part's settings as the last used).
            // The user's preferences file (the install supplies it; the part library's start saves
            // its choice there), registered as the database's start registers it.
            string preferences = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvinia", "WindOINV.NET", "NV4PREFERENCES.INI");
            Directory.CreateDirectory(Path.GetDirectoryName(preferences));
            if (!File.Exists(preferences)) File.WriteAllText(preferences, "");
            Configuration.RemoveProfileFromProfileName("NV4PREFERENCES.INI");
            Configuration.AddProfile(preferences);
            WindLDR.Globals.Functions.GlobalFunctions.WindLDRIni = new WindLDR.Globals.INIFileHandler.INIFile(Path.Combine(temporary, "WindLDR.ini"));
            global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.ReadValuesFromIniFile();
            WindOINV3.WNVManager.Default.InitWindOIWNV4OptionCDC(WindLDR.Globals.Enums.TALVINIAApplications.APPLICATION);
            // The project's panel type and its first model, as the new-project dialog sets them
            // (the part's view tab reads the model's colour table; OK checks the part against the
            // model's screen size); then the new project's data and part views (their view files
            // don't ship, so they are not read here).
            database.SetCurrentOITypeAndModel("HG2G-5F", database.OItypeData.QueryAllModels("HG2G-5F")[0]);
            WindOINV3.WNVManager.Default.projectCDC = new ProjectCDC();
            WindOINV3.WNVManager.Default.MessageBrowserCDC = new MessageBrowserCDC();
            RepresentationManager.Default.Initialize();
            WindOINV3.WNVScreenEntityManager.Default.InitializeDefaultProperties();
            // OK refreshes the part list of the main window's part library for a standard image
            // part, so the main window (not shown) and its part library as a loaded project has
            // them.
            typeof(WINDLDR.MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new WINDLDR.MainForm());
            WindLDR.Serialization.LadderSerialiser.GetTemporaryFolderPath(false);
            Type library = typeof(PartObjectPropertiesDlgHandler).Assembly.GetType("WindOINV3.Windows.PartLibraryManager");
            library.GetMethod("SetSupporttedPartDic").Invoke(library.GetProperty("Default").GetValue(null), null);
            library.GetMethod("InitializeData").Invoke(library.GetProperty("Default").GetValue(null), new object[] { true });
            return new DrawScreen(new DrawingPanel());
        }

        // Job: a part placed on a screen (as the screen places the BITBUTTON tool: its draw part and
        // its data part on the screen's data) and its properties changed through the handler the
        // screen's properties switch opens:
        // OK writes the dialog's copy back into the part.
        [Fact]
        public void BitButtonPlacedOnAScreen_PartNameChangedThroughItsPropertiesDialog()
        {
            var screen = UsePanelEditor();
            IDrawComponent part = screen.CreateDrawComponent(new Point(10, 10), new Point(69, 39), "BITBUTTON");
            var component = (ShapeComponent)part.GetComponent();
            BitButtonCDC before = (BitButtonCDC)component.partDataCDC;
            WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                // The general page sits on its tab's panel, the first tab the handler adds.
                Find<BitButtonPropertiesGeneralTabPage>(dialog.tabControl1.Tabs[0].AttachedControl).partNameTxtBx.Text = "Start";
                dialog.btnOk.PerformClick();
            });

            // The handler is internal to the program: made as the switch makes it.
            Activator.CreateInstance(typeof(PartObjectPropertiesDlgHandler).Assembly.GetType("WindOINV3.DialogEventHandlers.BitButtonPropertiesDlgHandler"), component);

            var after = (BitButtonCDC)component.partDataCDC;
            Assert.NotSame(before, after);
            Assert.Equal("Start", after.PartName);
            Assert.True(after.IsOkButtonClickedOnDialog);
        }

        // Job: two buttons placed on a screen with text IDs 3 and 4 from the text manager, their
        // group properties dialog opened and the text manager switched off: both IDs are released.
        [Fact]
        public void ButtonsGroupDialog_TextManagerSwitchedOffReleasesEachPartsTextIds()
        {
            DrawScreen screen = UsePanelEditor();
            var parts = new System.Collections.Generic.List<WindOINV3.Common.IComponent>();
            foreach (int id in new[] { 3, 4 })
            {
                var part = (ShapeComponent)screen.CreateDrawComponent(new Point(10, 10 + id * 40), new Point(69, 39 + id * 40), "BITBUTTON").GetComponent();
                part.partDataCDC.UseTextBrowser = eCheckState.E_CHECKED;
                ((PartLabelCDC)part.partDataCDC).OFFTextID = ((PartLabelCDC)part.partDataCDC).ONTextID = (ulong)id;
                parts.Add(part);
            }
            var counts = WindOINV3.WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic;
            counts[2] = 2;
            counts[3] = 2;
            WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                Find<CommonRegistrationTextPropertiesTabPage>(dialog.tabControl1.Tabs[1].AttachedControl).useTextManagerChkBx.Checked = false;
                dialog.btnOk.PerformClick();
            });

            Activator.CreateInstance(typeof(PartObjectPropertiesDlgHandler).Assembly.GetType("WindOINV3.DialogEventHandlers.GroupPropertiesDialogHandlers.ButtonAndPilotLampPropertiesDlgHandler"), parts);

            Assert.Equal(eCheckState.E_UNCHECKED, ((ShapeComponent)parts[0]).partDataCDC.UseTextBrowser);
            Assert.Equal(0, counts[2]);
            Assert.Equal(0, counts[3]);
        }

        // Job: a message display placed on a screen with its text left aligned and centred
        // vertically, its properties dialog opened, the text manager switched on (vertical centre
        // then falls back to top) and OK pressed: the text stays left aligned.
        [Fact]
        public void MessageDisplay_TextManagerSwitchedOnKeepsTheTextLeftAligned()
        {
            var part = (ShapeComponent)UsePanelEditor().CreateDrawComponent(new Point(10, 10), new Point(109, 39), "MESSAGEDISPLAY").GetComponent();
            part.partDataCDC.TextAlignVertical = eTextAlign.E_ALIGN_CENTER;
            part.partDataCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
            WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                Find<MessageDisplayPropertiesGeneralTabPage>(dialog).chkTextManager.Checked = true;
                dialog.btnOk.PerformClick();
            });

            Activator.CreateInstance(typeof(PartObjectPropertiesDlgHandler).Assembly.GetType("WindOINV3.DialogEventHandlers.MessageDisplayPropertiesDlgHandler"), part);

            Assert.Equal(eTextAlign.E_ALIGN_LEFT, part.partDataCDC.TextAlignHorizontal);
        }

        // Job: a message display with its text right aligned, its properties dialog opened and Left
        // picked in the format page's horizontal alignment list: OK saves the text left aligned.
        [Fact]
        public void MessageDisplay_LeftPickedSavesTheTextLeftAligned()
        {
            var part = (ShapeComponent)UsePanelEditor().CreateDrawComponent(new Point(10, 10), new Point(109, 39), "MESSAGEDISPLAY").GetComponent();
            part.partDataCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
            WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                Find<CommonFormatPropertiesTabPage>(dialog).AlignTextHorizantalCmbX.SelectedIndex = 0;
                dialog.btnOk.PerformClick();
            });

            Activator.CreateInstance(typeof(PartObjectPropertiesDlgHandler).Assembly.GetType("WindOINV3.DialogEventHandlers.MessageDisplayPropertiesDlgHandler"), part);

            Assert.Equal(eTextAlign.E_ALIGN_LEFT, part.partDataCDC.TextAlignHorizontal);
        }
    }
}
