using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

using CommonClasses.DataClasses.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV4.WebPageEditor;

namespace WindLDR.WebPageEditor
{
    /// <summary>
    /// Web page editor of the controller's web server: HttpIOServer.exe (in the HttpIOServer folder
    /// beside the program) serves the project's CustomHTML folder on the edit port, and the browser
    /// opens the editor page from it, as the panel editor's NV4WebPageEditor does.
    /// </summary>
    public class WebPageEditor
    {
        private string exitURL = "http://localhost:{0}/exit.cgi?pass=talvinia";
        private string openURL = "http://localhost:{0}/{1}/edit.htm";
        private string editURL = "http://localhost:{0}/{1}/edit.htm?pagepath={2}";

        // http ioserver arguments
        private string arg_nsvc = "/nosvc";
        private string arg_port = "/port:{0}";      // {0}: edit port number
        private string arg_wport = "/wport:{0}";    // {0}: simulation port number
        private string arg_rootdir = "/rootdir:\"{0}\"";
        private string arg_helpdir = "/helpdir:\"{0}\"";
        private string arg_endian = "/endian:{0}";  // 0: upper word, 1:lower word

        private int editPortNumber;
        private string rootFolder;

        /// <param name="projectFolder">Folder of the main program, with a trailing separator.</param>
        public WebPageEditor(string projectFolder)
        {
            rootFolder = GlobalFunctions.AppendDirectorySeparator(projectFolder + "CustomHTML");
        }

        /// <summary>True once HttpIOServer has been started on an edit port.</summary>
        public bool IsLaunchedServer { get; private set; }

        public ResultCode LaunchHttpIoServer(int editPortNumber, int simulationPortNumber)
        {
            string arg_helpDirPath = GlobalFunctions.AppendDirectorySeparator(Application.StartupPath)
                                   + GlobalFunctions.AppendDirectorySeparator("HttpIOServer");

            string argument = arg_nsvc + " "
                            + string.Format(arg_port, editPortNumber) + " "
                            + string.Format(arg_wport, simulationPortNumber) + " "
                            + string.Format(arg_rootdir, rootFolder) + " "
                            + string.Format(arg_helpdir, arg_helpDirPath + GlobalFunctions.AppendDirectorySeparator("help")) + " "
                            + (GlobalFunctions.IsEndianUpperWord ? string.Format(arg_endian, "0") : string.Format(arg_endian, "1"));

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = arg_helpDirPath + "HttpIOServer.exe";
            startInfo.Arguments = argument;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;

            Process process = Process.Start(startInfo);
            process.WaitForExit(1000);

            ResultCode result = ResultCode.Success;
            if (process.HasExited)
            {
                if (process.ExitCode == 1)
                {
                    result = ResultCode.PortNumberDuplicated;
                }
                else
                {
                    result = ResultCode.UnknownError;
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("When executing HttpIOServer.exe, unknow error occurred", string.Empty, ErrorType.Exception));
                }
            }
            else
            {
                this.editPortNumber = editPortNumber;
                IsLaunchedServer = true;
            }

            return result;
        }

        /// <summary>
        /// Unpacks the editor's files into destinationPath (the project's CustomHTML folder);
        /// with isOverwrite the files unpacked before are removed first, so fresh copies replace
        /// them.
        /// </summary>
        public void ExtractWebPageEditorDll(string destinationPath, bool isOverwrite)
        {
            if (isOverwrite)
            {
                NV4WebPageEditor.DeleteInitialFiles(destinationPath);
            }
            NV4WebPageEditor.ExtractInitialFiles(destinationPath);
        }

        public void LaunchWebPageEditor(string pageFile)
        {
            NV4WebPageEditor.ExtractInitialFiles(rootFolder);

            string url = string.IsNullOrEmpty(pageFile)
                ? string.Format(openURL, editPortNumber, "viewer")
                : string.Format(editURL, editPortNumber, "viewer", Path.GetFileName(pageFile));
            Process.Start(url);
        }

        public bool ExitHttpIoServer()
        {
            if (!IsLaunchedServer)
            {
                return false;
            }
            try
            {
                WebRequest.Create(string.Format(exitURL, editPortNumber)).GetResponse();
                IsLaunchedServer = false;
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return false;
            }
        }
    }
}
