using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using WINDLDR;
using Xunit;
using PanelPictures = WindOINV3.PictureManager.PictureManager;

namespace WindLDR.Tests
{
    // The panel editor's Configuration tab (AOU, a new HG2G-5F project): Email, Project Setting, Picture Manager and
    // Recipe opened from the ribbon as a user opens them, a value changed and kept at OK, and the project saved and
    // opened again. Each dialog opens without adding to the program's error log.
    [Collection(MainWindow.Collection)]
    public class PanelConfigurationDialogsTests
    {
        public static void Loading() => PanelEditorWindowTests.Loading();

        internal static void Press(ButtonItem button) =>
            ((ToolStripItem)button.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button)).PerformClick();

        // The program's error logs (in its temporary folder) as they stand.
        internal static string ErrorLog() => string.Concat(Directory.GetFiles(Path.GetTempPath(), "*LogFile*.txt").OrderBy(f => f).Select(File.ReadAllText));

        // Save (its file dialog), Close, then File > Open of the same file, ending in its screen list's OK.
        internal static void SaveAndOpen(MainForm main, string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".pn4");
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            MainWindow.WhenShown<OpenCloseDeleteScreenDialog>(dialog => dialog.btnOk.PerformClick());
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnOpen");
        }

        // Acts once on the next shown form that match picks out (Mono's open file dialog, a plain host form).
        internal static void OnceShown(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    form.BeginInvoke(new Action(() => act(form)));
                }
            };
            timer.Start();
        }

        // Job: Email opens the e-mail settings; for the first e-mail a new address is typed into its address book and
        // put in To (with its trigger, the rising edge of LM0, subject and text), kept at OK and through Save and File
        // Open, where the e-mail settings open again on the same trigger with no message; so is the operation log.
        [Fact]
        public void Email_AnAddressChosenInItsAddressBook_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(Email, panelEditor: true);
        }

        public static void Email(MainForm main)
        {
            string log = ErrorLog();
            MainWindow.Once<EmailSettingsDialog>(settings =>
            {
                MainWindow.Once<EMailAddressBookDialog>(book =>
                {
                    MainWindow.Once<EMailAddressIndividualDialog>(address =>
                    {
                        address.txtEmailAddress.Text = "ops@example.com";
                        address.btnOK.PerformClick();
                    });
                    Press(book.btnNewEmailAddressSub);
                    book.btnEmailToGo.PerformClick();
                    book.btnOK.PerformClick();
                });
                settings.btnTo.PerformClick();
                settings.txtBoxTriggerDevice.Text = "LM0";
                settings.txtBoxSubject.Text = "Alarm";
                settings.txtBoxMailBody.Text = "Check the line";
                settings.btnOK.PerformClick();
            });
            Press(main.nvSystemSetup.ButtonEmail);
            Assert.Equal(log, ErrorLog());
            Func<string> firstTo = () => WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList
                .Single(a => a.EmailAddressNo == WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList[0].AddressTo.Single()).EmailAddress;
            Assert.Equal("ops@example.com", firstTo());
            // The operation log: enabled, four events of six, triggered by the device LM5.
            MainWindow.Once<OperationLogSettingDialog>(oplog =>
            {
                oplog.chkEnableOpLogSetting.Checked = true;
                oplog.chkChangeUsers.Checked = oplog.chkOpModes.Checked = false;
                oplog.rdoTriggerDevice.Checked = true;
                oplog.txtTriggerDevice.Text = "LM5";
                oplog.btnOK.PerformClick();
            });
            Press(main.nvSystemSetup.ButtonOperationLog);
            SaveAndOpen(main, "Email");
            Assert.Equal("ops@example.com", firstTo());
            Assert.Equal(eTriggerType.E_RISING_EDGE, WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList[0].ObjTriggerConditionCDC.InputSelectedTriggerType);
            int boxes = 0;
            var boxReader = new Timer { Interval = 50 };
            boxReader.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    boxes++;
                    box.DialogResult = DialogResult.OK;
                }
            };
            boxReader.Start();
            string trigger = null;
            int triggerType = -1;
            MainWindow.Once<EmailSettingsDialog>(settings =>
            {
                trigger = settings.txtBoxTriggerDevice.Text;
                triggerType = settings.cmbBoxTriggerType.SelectedIndex;
                settings.Close();
            });
            Press(main.nvSystemSetup.ButtonEmail);
            boxReader.Stop();
            Assert.Equal(0, boxes);
            Assert.Equal(0, triggerType);
            Assert.Equal("[LM 0000]", trigger);
            bool[] oplogChecks = null;
            string oplogTrigger = null;
            MainWindow.Once<OperationLogSettingDialog>(oplog =>
            {
                oplogChecks = new[] { oplog.chkEnableOpLogSetting.Checked, oplog.chkPowerOn.Checked, oplog.chkChangeUsers.Checked, oplog.rdoTriggerDevice.Checked };
                oplogTrigger = oplog.txtTriggerDevice.Text;
                oplog.Close();
            });
            Press(main.nvSystemSetup.ButtonOperationLog);
            Assert.Equal(new[] { true, true, false, true }, oplogChecks);
            Assert.Equal("LM 0005", oplogTrigger);
            Assert.Equal(log, ErrorLog());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: Project Setting opens the project's settings (its font tab measures the panel runtime's font files that
        // the panel type's profile names); with the host driver (external device communication 1) allocated to the
        // Ethernet protocol 1 interface, the device cache checked on its first tab is kept at OK (the settings left alone
        // as they were) and through Save and File Open, where the dialog shows both again.
        [Fact]
        public void ProjectSetting_ACheckedSettingAndTheDriversInterface_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(ProjectSetting, panelEditor: true);
        }

        public static void ProjectSetting(MainForm main)
        {
            string log = ErrorLog();
            string[] protocols = null;
            string[] storage = null;
            MainWindow.Once<ProjectSettingDialog>(settings =>
            {
                storage = new[] { settings.cboStorageForString.Text, settings.cboStorageForNumber.Text };
                settings.chkUseDeviceCache.Checked = true;
                settings.tabScreenProperties.SelectedTab = settings.tabCommInterface;
                settings.lstInterfaceCofigList.Items.Cast<ListViewItem>().Last().Selected = true;
                protocols = settings.cmbProtocol.Items.Cast<object>().Select(p => p.ToString()).ToArray();
                settings.cmbProtocol.SelectedIndex = 1;
                settings.btnOk.PerformClick();
            });
            Press(main.nvSystemSetup.ButtonProjectSetting);
            Assert.Equal(new[] { "WNV_NA_50", "WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50" }, protocols);
            Assert.Equal(eCheckState.E_CHECKED, WNVManager.Default.projectCDC.ProjectSettingCDC.UseDeviceCache);
            Assert.Equal(log, ErrorLog());
            SaveAndOpen(main, "Settings");
            string[] shown = null;
            MainWindow.Once<ProjectSettingDialog>(settings =>
            {
                shown = new[] { settings.cboStorageForString.Text, settings.cboStorageForNumber.Text, settings.chkUseDeviceCache.Checked.ToString(),
                    settings.lstInterfaceCofigList.Items.Cast<ListViewItem>().Last().SubItems[1].Text };
                settings.Close();
            });
            Press(main.nvSystemSetup.ButtonProjectSetting);
            Assert.Equal(storage.Concat(new[] { "True", "WNV_EXTERNAL_DEVICE_COMMUNICATION_1_50" }), shown);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: Picture Manager opens on the project's built-in book; a book made in its book list and a picture imported
        // into it are there after Save and File Open, the picture's file in the project's own folder.
        [Fact]
        public void PictureManager_ABookMadeWithAPicture_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(Pictures, panelEditor: true);
        }

        public static void Pictures(MainForm main)
        {
            string picture = Path.Combine(Path.GetTempPath(), "Valve.bmp");
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(picture, ImageFormat.Bmp);
            }
            string log = ErrorLog();
            string[] books = null;
            MainWindow.Once<PictureManagerDialog>(manager =>
            {
                books = manager.cmbBooks.Items.Cast<object>().Select(b => b.ToString()).ToArray();
                MainWindow.Once<BookDialog>(book =>
                {
                    book.btnNewBook.PerformClick();
                    book.btnOK.PerformClick();
                });
                manager.btnConfigure.PerformClick();
                manager.cmbBooks.SelectedItem = "NewCategory01";
                OnceShown(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open"), dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = picture;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                });
                OnceShown(f => f.GetType() == typeof(Form), host => host.AcceptButton.PerformClick());
                manager.btnImport.PerformClick();
                manager.btnClose.PerformClick();
            });
            Press(main.nvManager.ButtonPictureManager);
            Assert.Equal(new[] { "Pic_Lib" }, books);
            Assert.Equal(log, ErrorLog());
            SaveAndOpen(main, "Pictures");
            PictureLibraryDataCDC made = PanelPictures.Default.PictureBrowserCDC.PictureLibCDCList.Single(b => b.LibraryName == "NewCategory01");
            Assert.Equal(Path.Combine(WNVManager.Default.TemporaryFolderPath, "LIB", "Valve.bmp"), made.PictureReferneceCDCList.Single().PictureFilePath);
            Assert.True(File.Exists(made.PictureReferneceCDCList.Single().PictureFilePath));
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: Picture Manager renames a picture that a screen uses (its label edited in the picture list); the picture
        // keeps its one use under the new name, with no error logged.
        [Fact]
        public void PictureManager_APictureInUseRenamed_KeepsItsOneUse()
        {
            MainWindow.Run(RenameUsed, panelEditor: true);
        }

        public static void RenameUsed(MainForm main)
        {
            string picture = Path.Combine(Path.GetTempPath(), "Gauge.bmp");
            using (Bitmap bitmap = new Bitmap(8, 8))
            {
                bitmap.Save(picture, ImageFormat.Bmp);
            }
            MainWindow.Once<PictureManagerDialog>(manager =>
            {
                OnceShown(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open"), dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = picture;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                });
                OnceShown(f => f.GetType() == typeof(Form), host => host.AcceptButton.PerformClick());
                manager.btnImport.PerformClick();
                manager.btnClose.PerformClick();
            });
            Press(main.nvManager.ButtonPictureManager);
            SaveAndOpen(main, "Renamed");
            PanelPictures pictures = PanelPictures.Default;
            pictures.ActiveScreenNumber = 1;
            pictures.ActiveScreenType = "Base Screen";
            pictures.RegisterPicture(new PDBitmapCDC(), pictures.PictureBrowserCDC.PicNameToPicture["Gauge"].PictureID);
            string log = ErrorLog();
            MainWindow.Once<PictureManagerDialog>(manager =>
            {
                // The list is virtual: its items are read by index.
                int item = Enumerable.Range(0, manager.lstPictureList.VirtualListSize).Single(i => manager.lstPictureList.Items[i].Text == "Gauge");
                typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(manager.lstPictureList, new object[] { new LabelEditEventArgs(item, "Pump") });
                manager.btnClose.PerformClick();
            });
            Press(main.nvManager.ButtonPictureManager);
            Assert.Equal(log, ErrorLog());
            PictureReferneceCDC renamed = pictures.PictureBrowserCDC.PictureLibCDCList.SelectMany(b => b.PictureReferneceCDCList).Single(r => r.PictureName == "Pump");
            Assert.Equal(1, Assert.Single(renamed.EntityReferenceCDCList).ScreenNO);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: Recipe opens with each of its controls in sight (none over another); one block, its triggers set in the
        // block's own settings, is kept at OK and through Save and File Open.
        [Fact]
        public void Recipe_OneBlockWithItsTriggers_KeptThroughSaveAndOpen()
        {
            MainWindow.Run(Recipe, panelEditor: true);
        }

        public static void Recipe(MainForm main)
        {
            string log = ErrorLog();
            Rectangle[] bounds = null;
            Rectangle client = Rectangle.Empty;
            MainWindow.Once<ReceipeSettingDialog>(recipe =>
            {
                client = recipe.ClientRectangle;
                bounds = recipe.Controls.Cast<Control>().Select(c => c.Bounds).ToArray();
                recipe.intInputNumberofBlocks.Value = 1;
                MainWindow.Once<ReceipeIndividualSettingsDialog>(block =>
                {
                    block.radioMemoryCard.Checked = true;
                    block.chkReadWrite.Checked = true;
                    block.txtReadTrigger.Text = "LDR10";
                    block.txtWriteTrigger.Text = "LDR20";
                    // Channel 1: its top device typed before a data type is chosen.
                    block.chkEnable.Checked = true;
                    block.txtTopDevice.Focus();
                    block.txtTopDevice.Text = "D100";
                    block.txtReceipeName.Focus();
                    block.btnOK.PerformClick();
                });
                recipe.listViewSettings.Items[0].Selected = true;
                recipe.listViewSettings.Items[0].Focused = true;
                recipe.btnEdit.PerformClick();
                recipe.btnOK.PerformClick();
            });
            Press(main.nvSystemSetup.ButtonRecipe);
            Assert.Equal(8, bounds.Length);
            Assert.All(bounds, b => Assert.True(client.Contains(b) && bounds.Count(o => o.IntersectsWith(b)) == 1, b.ToString()));
            Assert.Equal(log, ErrorLog());
            Assert.Equal(1, WNVManager.Default.recipeSettingsCDC.NoofBlock);
            SaveAndOpen(main, "Recipe");
            Assert.Equal(1, WNVManager.Default.recipeSettingsCDC.NoofBlock);
            Assert.Equal(eAccessTo.MemoryCard, WNVManager.Default.recipeSettingsCDC.RecipeBlockArray[0].AccessTo);
            Assert.NotEmpty(WNVManager.Default.recipeSettingsCDC.RecipeBlockArray[0].WriteTriggerDevice);
            Assert.NotEmpty(WNVManager.Default.recipeSettingsCDC.RecipeBlockArray[0].RecipeChannelArray[0].TargetTopDevice);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
