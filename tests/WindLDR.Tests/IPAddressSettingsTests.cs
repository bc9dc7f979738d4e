/*
 * Runs the Ethernet IP address dialog against a temporary IP_Address.ini that holds one saved
 * entry, then checks the connection settings and the file it leaves behind. The static iniPath of
 * LadderSerialiser is pointed at a WINDLDR.ini path in the same temporary folder, and the shared
 * CommunicationSettings instance is read after the dialog closes.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.DialogManager;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Serialization;
using Xunit;

namespace WindLDR.Tests
{
    public class IPAddressSettingsTests
    {
        // Job: before an Ethernet connection the main controller shows IPAddressSettings
        // (MainController.MakeConnectionWithPLC); the address kept last is offered, a typed one is
        // added to IP_Address.ini as the current row and becomes the address connected to.
        [Fact]
        public void IPAddressSettings_TypedAddress_IsKeptAndConnectedTo()
        {
            // The GUID in "N" form is 32 hex digits with no hyphens, so every run gets its own
            // empty folder.
            string folder = Path.Combine(Path.GetTempPath(), "IPAddressSettings" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string ipFile = Path.Combine(folder, "IP_Address.ini");
            File.WriteAllText(ipFile, "[Other Settings]\r\nEntry Number=1\r\nCurrent Row=1\r\n[IP Address Settings 1]\r\nIP Address=127.0.0.2\r\nPort Number=2101\r\n");
            // The field is private and static, so it is set through reflection with a null target.
            typeof(LadderSerialiser).GetField("iniPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(folder, "WINDLDR.ini"));
            // The assertions after the dialog read EthernetComm through
            // GlobalObjects.CommSettings, so it is set before the dialog runs.
            GlobalObjects.CommSettings = CommunicationSettings.GetInstance();

            using (var dialog = new IPAddressSettings(true))
            {
                // Show, not ShowDialog, keeps the test in control while the controls are loaded
                // and filled.
                dialog.Show();
                // The indices follow the order of the Controls collection: the address box comes
                // first and the port box second.
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                Assert.Equal("127.0.0.2", boxes[0].Text);
                boxes[0].Text = "127.0.0.1";
                boxes[1].Text = "8501";
                dialog.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            Assert.Equal("127.0.0.1", GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress);
            Assert.Equal(8501, GlobalObjects.CommSettings.EthernetComm.Port);
            INIFile file = INICollection.Instance.GetINIFile(ipFile);
            // The typed address is added as entry 2 and becomes the current row.
            Assert.Equal(2, file.ReadValue("Other Settings", "Current Row", 0));
            Assert.Equal("127.0.0.1", file.ReadValue("IP Address Settings 2", "IP Address", string.Empty));
            Directory.Delete(folder, true);
        }
    }
}
