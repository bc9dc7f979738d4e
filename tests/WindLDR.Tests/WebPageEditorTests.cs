using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using WindOINV3;
using WindOINV4.WebPageEditor;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel editor's web page editor (AOU, a new HG2G-5F project), started from the View tab as a user starts it.
    [Collection(MainWindow.Collection)]
    public class WebPageEditorTests
    {
        public static void Loading() => PanelEditorWindowTests.Loading();

        // Job: View > Web Page Editor starts the web server (HttpIOServer.exe in HttpIOServer/ beside the program) through
        // NV4WebPageEditor on the first free port from the preference's; it serves the files under the project's WEBPAGE
        // folder; closing the window ends it through exit.cgi, freeing the port. (The browser is not reached: README.)
        [Fact]
        public void WebPageEditor_StartsTheWebServer_AndClosingEndsIt()
        {
            string output = MainWindow.Run(WebServer, panelEditor: true);
            int port = int.Parse(Regex.Match(output, @"web server port: (\d+)").Groups[1].Value);
            TcpListener again = new TcpListener(IPAddress.Loopback, port);
            for (int i = 0; ; i++)
            {
                try { again.Start(); break; }
                catch (SocketException) when (i < 50) { Thread.Sleep(100); }
            }
            again.Stop();
        }

        public static void WebServer(MainForm main)
        {
            PanelEditorWindowTests.RibbonButton(main, "View").PerformClick();
            PanelEditorWindowTests.RibbonButton(main, "Web Page Editor").PerformClick();
            NV4WebPageEditor editor = (NV4WebPageEditor)typeof(WNVManager).GetField("nv4WebPageEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(WNVManager.Default);
            int port = (int)typeof(WNVManager).GetField("conprosysServerPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(WNVManager.Default);
            Console.WriteLine("web server port: " + port);
            File.WriteAllText(Path.Combine(editor.RootFolder, "viewer", "edit.htm"), "<html>page</html>");
            using (WebClient client = new WebClient())
            {
                Assert.Equal("<html>page</html>", client.DownloadString("http://localhost:" + port + "/viewer/edit.htm"));
            }
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}
