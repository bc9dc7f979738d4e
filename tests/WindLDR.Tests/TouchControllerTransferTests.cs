/*
 * Runs a download and then an upload of one program against a device from PlcDeviceStandIn over
 * loopback Ethernet, with the touch controller selected. It saves the global communication
 * settings, the PLC type and the serialiser's private static temp folder, then points them at the
 * device and a fresh temp folder, and the finally block puts each one back. A WinForms timer
 * answers the modal transfer dialogs with OK and records their captions. The 300 bytes written
 * first must match both the device's stored program and the Upload.COD file the upload leaves.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PlcDeviceStandIn;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Serialization;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// Download and upload as the main controller starts them outside online edit: the transfer
    /// dialogs make their own connection, and the touch controller's protocol connects through
    /// the display link packets before the program goes down and comes back.
    /// </summary>
    public class TouchControllerTransferTests
    {
        [Fact]
        public void TouchControllerTakesADownloadAndUploadsItBackEqual()
        {
            CommunicationSettings oldSettings = GlobalObjects.CommSettings;
            EnumPLCTypes oldPlcType = GlobalFunctions.PLCType;
            // Main sets the temporary folder through a Windows shell call; here it is a folder of the test.
            FieldInfo tempFolder = typeof(LadderSerialiser).GetField("tempFolderPath", BindingFlags.NonPublic | BindingFlags.Static);
            // Kept so the finally block can restore it; the field is static, so leaving the test
            // folder in it would carry a deleted path into later tests.
            object oldTempFolder = tempFolder.GetValue(null);
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string codeFile = Path.Combine(folder, "Program.COD");
            // Each byte is i * 7 cut to a byte, so the pattern wraps (i = 37 gives 259, stored as
            // 3) and neighbouring bytes always differ by 7 mod 256; a dropped or shifted byte
            // shows as a mismatch.
            byte[] program = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(codeFile, program);
            List<string> shown = new List<string>();
            // This timer ticks on the UI thread's message loop, so it still fires while a modal
            // dialog pumps messages; each tick answers every open form, not only a transfer
            // dialog.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A caption is recorded on every tick it is seen, so duplicates are removed
                    // before the final check.
                    shown.Add(form.Text);
                    // Setting DialogResult on a modal form closes it, and the dialog returns as if
                    // the user confirmed.
                    form.DialogResult = DialogResult.OK;
                }
            };
            using (PlcDevice device = new PlcDevice())
            {
                CommunicationSettings settings = CommunicationSettings.GetInstance();
                GlobalObjects.CommSettings = settings;
                // Each old value is captured before any change so the finally block can restore
                // all of them.
                CommunicationSettings.ConnectionType oldType = settings.SelectedConnectionType;
                string oldAddress = settings.EthernetComm.SelectedIPAddress;
                int oldPort = settings.EthernetComm.Port;
                bool oldPassthrough = settings.EthernetComm.IsPassthrough;
                int oldTimeOut = settings.EthernetComm.TimeOut;
                settings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                settings.EthernetComm.SelectedIPAddress = "127.0.0.1";
                // The settings point at the device's own listening port on loopback.
                settings.EthernetComm.Port = device.Port;
                settings.EthernetComm.IsPassthrough = false;
                settings.EthernetComm.TimeOut = 1000;
                GlobalFunctions.PLCType = EnumPLCTypes.FT1A_TOUCH;
                tempFolder.SetValue(null, folder);
                closer.Start();
                try
                {
                    IDialogManager dialogs = new WindLDR.DialogManager.dialogManager();
                    // The arguments ShowDownloadProgramDialog hands outside online edit (automatic download).
                    Assert.True(dialogs.ShowFormDownLoadProgram(null, null, null, null, codeFile, null, null, DownloadDialogType.WriteToFile, true));
                    // After the download the device must hold exactly the bytes of Program.COD.
                    Assert.Equal(program, device.Program);
                    List<IOperandDataBackup> backup = new List<IOperandDataBackup>();
                    Assert.True(dialogs.ShowFormUploadProgram(ref backup));
                    // Where ShowUploadProgramDialog opens the uploaded program.
                    Assert.Equal(program, File.ReadAllBytes(Path.Combine(GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath), "Upload.COD")));
                }
                finally
                {
                    // Stopped first so no tick closes forms once the test has moved on.
                    closer.Stop();
                    tempFolder.SetValue(null, oldTempFolder);
                    GlobalFunctions.PLCType = oldPlcType;
                    settings.SelectedConnectionType = oldType;
                    settings.EthernetComm.SelectedIPAddress = oldAddress;
                    settings.EthernetComm.Port = oldPort;
                    settings.EthernetComm.IsPassthrough = oldPassthrough;
                    settings.EthernetComm.TimeOut = oldTimeOut;
                    GlobalObjects.CommSettings = oldSettings;
                    // The recursive delete removes Program.COD and whatever the transfers wrote
                    // into the folder.
                    Directory.Delete(folder, true);
                }
            }
            // Only the upload settings were shown (no error message).
            Assert.Equal(new[] { "Upload" }, shown.Distinct());
        }
    }
}
