using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GartaVan.BACNet.Dialog;
using GartaVan.EIP.Dialog;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls.ProjectSetting;
using static WindLDR.Tests.PanelEditorWindowTests;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The industrial network settings dialogs, opened where the program opens them: in the panel editor's window
    // (AOU), Configuration > Project Setting, its Industrial Ethernet tab, on a panel type that takes BACnet, MQTT
    // and EtherNet/IP and starts BACnet itself (HG1J-4F). MQTT's doesn't open under Mono (README).
    [Collection(MainWindow.Collection)]
    public class NetworkSettingsWindowTests
    {
        // The new project the panel editor's load makes: panel type HG1J-4F, its first base screen.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                dialog.lstOIType.SelectedValue = "HG1J-4F";
                PanelEditorWindowTests.Press(dialog, dialog.MainWizard.NextButtonText);
                var later = new Timer { Interval = 1000 };
                later.Tick += (sender, e) => { later.Stop(); PanelEditorWindowTests.Press(dialog, dialog.MainWizard.FinishButtonText); };
                later.Start();
            });
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
        }

        // Job: the tab's Setting buttons open their dialogs showing the project's settings: BACnet/IP (BACnet
        // checked) its standard port, EtherNet/IP (checked) the device addresses left to allocate (none allocated yet).
        [Fact]
        public void NetworkSettings_OpenFromTheProjectSettings()
        {
            MainWindow.Run(NetworkSettings, panelEditor: true);
        }

        public static void NetworkSettings(MainForm main)
        {
            decimal bacnetPort = 0;
            string eipRemaining = null;
            MainWindow.Once<ProjectSettingDialog>(settings =>
            {
                var tab = (OpenNetworkTab)Find(settings, c => c is OpenNetworkTab);
                settings.tabScreenProperties.SelectedTab = ((DevComponents.DotNetBar.TabControlPanel)tab.Parent).TabItem;
                tab.chkBACnet.Checked = true;
                MainWindow.Once<BACnetIPSettingDialog>(dialog =>
                {
                    bacnetPort = ((NumericUpDown)Find(dialog, c => c.Name == "intInputPortNum")).Value;
                    dialog.Close();
                });
                tab.btnBACSetting.PerformClick();
                tab.chkEIP.Checked = true;
                MainWindow.Once<EtherNetIPSettingDialog>(dialog =>
                {
                    eipRemaining = Find(dialog, c => c.Name == "labelRemainSize").Text;
                    dialog.Close();
                });
                tab.btnEIPSetting.PerformClick();
                settings.Close();
            });
            object button = main.nvSystemSetup.ButtonProjectSetting;
            ((ToolStripItem)button.GetType().GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button)).PerformClick();
            Assert.Equal(47808, bacnetPort);
            Assert.Equal("Total size of allocable device address: 2888 [word]", eipRemaining);
            MainForms8Tests.AnswerNoWhenClosing();
        }
    }
}
