/*
 * Checks that a download started with no connection handed in opens its own Ethernet connection
 * from the global communication settings, and that a refused connection makes it return false and
 * count one unable-to-open error. A timer closes every form left open while the call runs, so the
 * call can return.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PlcDeviceStandIn;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.PLCCommunication;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// Download as the main controller starts it outside online edit (ShowDownloadProgramDialog):
    /// the transfer dialog is handed no connection and makes its own through the program's
    /// ConnectionManager, to the controller the Ethernet settings point at.
    /// </summary>
    public class DownloadConnectionTests
    {
        [Fact]
        public void DownloadOutsideOnlineEditConnectsItselfAndReportsARefusedConnection()
        {
            int port;
            // The device is disposed before the download starts, so the test asserts that
            // connecting to its port is refused.
            using (PlcDevice device = new PlcDevice())
            {
                port = device.Port;
            }
            GlobalObjects.CommSettings = CommunicationSettings.GetInstance();
            GlobalObjects.CommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
            GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress = "127.0.0.1";
            GlobalObjects.CommSettings.EthernetComm.Port = port;
            GlobalObjects.CommSettings.EthernetComm.IsPassthrough = false;
            GlobalObjects.CommSettings.EthernetComm.TimeOut = 1000;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_TOUCH;
            string codeFile = Path.GetTempFileName();
            // The count is taken first, so the final check asks for exactly one new error whatever
            // earlier tests logged.
            long before = CommunicationError.GetErrorCount((int)CommErrorType.CommErrorUnableToOpenComPort);
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks through the message loop that a modal dialog keeps
            // running, so the ticks still fire while the download call blocks.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (sender, e) =>
            {
                // The list is copied because closing a form changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();
            try
            {
                // The arguments ShowDownloadProgramDialog hands outside online edit (automatic download).
                Assert.False(new WindLDR.DialogManager.dialogManager().ShowFormDownLoadProgram(null, null, null, null, codeFile, null, null, DownloadDialogType.WriteToFile, true));
            }
            finally
            {
                closer.Stop();
                File.Delete(codeFile);
            }
            Assert.Equal(before + 1, CommunicationError.GetErrorCount((int)CommErrorType.CommErrorUnableToOpenComPort));
            // Each form seen open is recorded before it is closed; this requires exactly one over
            // the whole call.
            Assert.Single(shown);
        }
    }
}
