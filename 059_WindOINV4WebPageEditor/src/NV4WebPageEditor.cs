/*
 * Prepares and drives a local web page editor. Files embedded as resources in a companion assembly
 * are unpacked into a viewer folder under a temporary root, a local HTTP server executable is
 * started with ports and folders passed as command-line switches, and the editor page is opened in
 * the default browser. An HTTP request can later ask that server to exit. The editor URLs point at
 * the edit port handed to the server, so LaunchHttpIoServer has to succeed before the browser can
 * load anything. The static image, video, lamp and switch name lists are shared state that every
 * extract or delete pass clears and refills through GetFileToBeSaved.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

using WindLDR.Globals.Functions;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV4.WebPageEditor
{
    /// <summary>
    /// Instances hold the two ports and the root folder, while the resource members are static and
    /// take the destination folder as an argument, so they work without an instance.
    /// </summary>
    public class NV4WebPageEditor
    {
        private const string WEBPAGE_EDITOR_DLL = "WindOINV4.WebPageEditor.dll";
        private const string WEBPAGE_EDITOR_NAME_SPACE = "WindOINV4.WebPageEditor.Editor";
        /// <summary>
        /// Format template for a manifest resource name; filled with "new.page" it gives the
        /// resource that CreateNewPage copies.
        /// </summary>
        private static string newPagePath = WEBPAGE_EDITOR_NAME_SPACE + ".{0}";

        /// <summary>
        /// Holds bare setting image file names with the prefix removed, filled during an extract or
        /// delete pass after that pass clears it. Names of files that already existed and were
        /// skipped are still added, because the path is worked out before the existence check.
        /// </summary>
        private static List<string> initFilesOfImage = new List<string>();
        public static List<string> InitFilesOfImage
        {
            get { return NV4WebPageEditor.initFilesOfImage; }
        }
        private static List<string> initFilesOfVideo = new List<string>();
        public static List<string> InitFilesOfVideo
        {
            get { return NV4WebPageEditor.initFilesOfVideo; }
        }
        private static List<string> initFilesOfLamp = new List<string>();
        public static List<string> InitFilesOfLamp
        {
            get { return NV4WebPageEditor.initFilesOfLamp; }
        }
        private static List<string> initFilesOfSwitch = new List<string>();
        public static List<string> InitFilesOfSwitch
        {
            get { return NV4WebPageEditor.initFilesOfSwitch; }
        }

        /// <summary>
        /// A request to this URL on the edit port asks the running server to shut down.
        /// </summary>
        private string exitURL = "http://localhost:{0}/exit.cgi?pass=talvinia";
        /// <summary>
        /// {1} is the subfolder under the server root, which is always "viewer" in this class.
        /// </summary>
        private string openURL = "http://localhost:{0}/{1}/edit.htm";
        /// <summary>
        /// {2} receives only the page file name, without its folder.
        /// </summary>
        private string editURL = "http://localhost:{0}/{1}/edit.htm?pagepath={2}";

        // http ioserver arguments
        private string arg_nsvc = "/nosvc";
        private string arg_wnv4 = "/wnv4";
        private string arg_port = "/port:{0}";      // {0}: edit port number
        private string arg_wport = "/wport:{0}";    // {0}: simulation port number
        private string arg_rootdir = "/rootdir:\"{0}\"";
        private string arg_helpdir = "/helpdir:\"{0}\"";
        private string arg_endian = "/endian:{0}";  // 0: upper word, 1:lower word

        /// <summary>
        /// Ports are kept as strings because they are only ever formatted into URLs and switches.
        /// </summary>
        private string editPortNumber;
        private string simulationPortNumber;
        private string rootFolder;
        public string RootFolder
        {
            get { return rootFolder; }
        }

        public NV4WebPageEditor(string tempFolder, int conprosysServerPort, int windoinv4ServerPort)
        {
            editPortNumber = conprosysServerPort.ToString();
            simulationPortNumber = windoinv4ServerPort.ToString();
            // This is the folder passed as /rootdir, and resources are unpacked beneath it in a
            // viewer subfolder.
            rootFolder = GlobalFunctions.AppendDirectorySeparator(tempFolder) + GlobalFunctions.AppendDirectorySeparator("WEBPAGE");
        }

        public void LaunchWebPageEditor(string pageFile)
        {
            // Extraction skips files already on disk, so only missing files are restored and
            // earlier edits stay in place.
            ExtractInitialFiles(rootFolder);
            OpenWebPageEditor(pageFile);
        }

        public bool ExitHttpIoServer()
        {
            bool isSuccess = false;
            try
            {
                // Success means only that a response arrived. A connection failure or an HTTP
                // error status throws, is logged, and false is returned.
                WebRequest.Create(string.Format(exitURL, editPortNumber)).GetResponse();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return isSuccess;
        }

        public ResultCode LaunchHttpIoServer()
        {
            // This folder holds both the server executable and its help subfolder.
            string arg_helpDirPath = GlobalFunctions.AppendDirectorySeparator(Application.StartupPath)
                                   + GlobalFunctions.AppendDirectorySeparator("HttpIOServer");

            // With ports 8080 and 8081 this builds /nosvc /wnv4 /port:8080 /wport:8081
            // /rootdir:"…\WEBPAGE\" /helpdir:"…\HttpIOServer\help\" /endian:0 when the upper-word
            // setting is on.
            string argument = arg_nsvc + " "
                            + arg_wnv4 + " "
                            + string.Format(arg_port, editPortNumber) + " "
                            + string.Format(arg_wport, simulationPortNumber) + " "
                            + string.Format(arg_rootdir, rootFolder) + " "
                            + string.Format(arg_helpdir, arg_helpDirPath + GlobalFunctions.AppendDirectorySeparator("help")) + " "
                            + (GlobalFunctions.IsEndianUpperWord ? string.Format(arg_endian, "0") : string.Format(arg_endian, "1"));

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = arg_helpDirPath + "HttpIOServer.exe";
            startInfo.Arguments = argument;
            startInfo.CreateNoWindow = true;
            // CreateNoWindow only takes effect when the shell is not used, so both settings are
            // needed to start the executable directly and hidden.
            startInfo.UseShellExecute = false;

            Process process = Process.Start(startInfo);
            // Waits at most one second. A server still running after that is treated as started,
            // while one that already quit reports the reason through its exit code.
            process.WaitForExit(1000);

            // check result
            ResultCode result = ResultCode.Success;
            if (process.HasExited)
            {
                // Exit code 1 means the edit port is already taken. Any other early exit,
                // including 0, yields UnknownError and a log entry.
                if (process.ExitCode == 1)
                {
                    result = ResultCode.PortNumberDuplicated;
                }
                else
                {
                    result = ResultCode.UnknownError;
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog("When executing HttpIOServer.exe, unknow error occurred", string.Empty, ErrorType.Exception), null);
                }
            }

            return result;
        }

        private void OpenWebPageEditor(string pageFile)
        {
            string url = string.Empty;
            if (string.IsNullOrEmpty(pageFile))
            {
                // With no page given, the editor start page is opened; for port 8080 the path is
                // /viewer/edit.htm.
                url = string.Format(openURL, editPortNumber, "viewer");
            }
            else
            {
                // Only the file name is sent, so C:\Pages\top.page becomes pagepath=top.page.
                url = string.Format(editURL, editPortNumber, "viewer", Path.GetFileName(pageFile));
            }

            // Starting a URL string hands it to the shell, which opens it in the default browser.
            Process.Start(url);
        }

        public static void ExtractInitialFiles(string destinationPath)
        {
            string dllFiles = string.Empty;
            string savedFilePath = string.Empty;

            // The destination is concatenated without a separator, so it must already end with
            // one, as rootFolder does.
            string webPageEditorFolder = GlobalFunctions.AppendDirectorySeparator(destinationPath + "viewer");
            string settingFolder = webPageEditorFolder + GlobalFunctions.AppendDirectorySeparator("setting");

            Assembly webPageAssembly = null;
            // The editor assembly is loaded from the same folder as the running assembly, and
            // LoadFrom throws if the file cannot be loaded.
            webPageAssembly = Assembly.LoadFrom(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + WEBPAGE_EDITOR_DLL);

            //initialize
            initFilesOfImage.Clear();
            initFilesOfVideo.Clear();
            initFilesOfLamp.Clear();
            initFilesOfSwitch.Clear();

            if (webPageAssembly != null)
            {
                foreach (string resoruceName in webPageAssembly.GetManifestResourceNames())
                {
                    // Stripping the namespace and its following dot leaves names such as
                    // images.logo.png or setting.lamp.red.png.
                    dllFiles = resoruceName.Substring(WEBPAGE_EDITOR_NAME_SPACE.Length + 1);
                    savedFilePath = GetFileToBeSaved(webPageEditorFolder, settingFolder, dllFiles);
                    
                    // Existing files are never overwritten.
                    if (File.Exists(savedFilePath))
                    {
                        continue;
                    }

                    // The new page template is not unpacked here; CreateNewPage copies it when a
                    // page is created.
                    if (dllFiles == "new.page")
                    {
                        continue;
                    }

                    using (Stream dosyaStream = webPageAssembly.GetManifestResourceStream(resoruceName))
                    {
                        // The whole resource is read into one buffer sized to the stream length
                        // and written out with a single call.
                        byte[] buffer = new byte[dosyaStream.Length];
                        dosyaStream.Read(buffer, 0, buffer.Length);
                        GlobalFunctions.WriteDataToFile(buffer, savedFilePath);
                    }
                }
            }
        }

        public static void DeleteInitialFiles(string destinationPath)
        {
            string dllFiles = string.Empty;
            string savedFilePath = string.Empty;

            string webPageEditorFolder = GlobalFunctions.AppendDirectorySeparator(destinationPath + "viewer");
            string settingFolder = webPageEditorFolder + GlobalFunctions.AppendDirectorySeparator("setting");

            Assembly webPageAssembly = null;
            webPageAssembly = Assembly.LoadFrom(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + WEBPAGE_EDITOR_DLL);

            //initialize
            initFilesOfImage.Clear();
            initFilesOfVideo.Clear();
            initFilesOfLamp.Clear();
            initFilesOfSwitch.Clear();

            if (webPageAssembly != null)
            {
                foreach (string resoruceName in webPageAssembly.GetManifestResourceNames())
                {
                    dllFiles = resoruceName.Substring(WEBPAGE_EDITOR_NAME_SPACE.Length + 1);
                    savedFilePath = GetFileToBeSaved(webPageEditorFolder, settingFolder, dllFiles);
                    
                    // Setting files for images, lamps, switches and videos are kept, and every
                    // other mapped file that exists is deleted.
                    if (new Regex(@"^setting.image\.(.+)", RegexOptions.CultureInvariant).Match(dllFiles).Success) { continue; }
                    if (new Regex(@"^setting.lamp\.(.+)", RegexOptions.CultureInvariant).Match(dllFiles).Success) { continue; }
                    if (new Regex(@"^setting.switch\.(.+)", RegexOptions.CultureInvariant).Match(dllFiles).Success) { continue; }
                    if (new Regex(@"^setting.video\.(.+)", RegexOptions.CultureInvariant).Match(dllFiles).Success) { continue; }
                    if (File.Exists(savedFilePath))
                    {
                        File.Delete(savedFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a resource name, with its namespace already removed, to a disk path. Names starting
        /// with images. go to viewer\images, names starting with setting.&lt;kind&gt;. go to
        /// viewer\setting\&lt;kind&gt; and are recorded in the matching list, and anything else
        /// goes straight into viewer.
        /// </summary>
        private static string GetFileToBeSaved(string webPageEditorFolder, string settingFolder, string fileName)
        {
            string fileFullPath = string.Empty;

            Match regxMatch = new Regex(@"^images\.(.+)", RegexOptions.CultureInvariant).Match(fileName);
            if (regxMatch.Success)
            {
                fileName = regxMatch.Groups[1].Value;
                fileFullPath = webPageEditorFolder + GlobalFunctions.AppendDirectorySeparator("images") + fileName;
            }

            // Each pattern runs on the name left by the previous step, and a later match replaces
            // the path set by an earlier one.
            regxMatch = new Regex(@"^setting.image\.(.+)", RegexOptions.CultureInvariant).Match(fileName);
            if (regxMatch.Success)
            {
                fileName = regxMatch.Groups[1].Value;
                initFilesOfImage.Add(fileName);
                fileFullPath = settingFolder + GlobalFunctions.AppendDirectorySeparator("image") + fileName;
            }

            regxMatch = new Regex(@"^setting.lamp\.(.+)", RegexOptions.CultureInvariant).Match(fileName);
            if (regxMatch.Success)
            {
                fileName = regxMatch.Groups[1].Value;
                initFilesOfLamp.Add(fileName);
                fileFullPath = settingFolder + GlobalFunctions.AppendDirectorySeparator("lamp") + fileName;
            }

            regxMatch = new Regex(@"^setting.switch\.(.+)", RegexOptions.CultureInvariant).Match(fileName);
            if (regxMatch.Success)
            {
                fileName = regxMatch.Groups[1].Value;
                initFilesOfSwitch.Add(fileName);
                fileFullPath = settingFolder + GlobalFunctions.AppendDirectorySeparator("switch") + fileName;
            }

            regxMatch = new Regex(@"^setting.video\.(.+)", RegexOptions.CultureInvariant).Match(fileName);
            if (regxMatch.Success)
            {
                fileName = regxMatch.Groups[1].Value;
                initFilesOfVideo.Add(fileName);
                fileFullPath = settingFolder + GlobalFunctions.AppendDirectorySeparator("video") + fileName;
            }

            // Only names matching none of the prefixes reach this fallback.
            if (string.IsNullOrEmpty(fileFullPath))
            {
                if (fileName == "lang_jp.txt" || fileName == "lang_zh.txt")
                {
                    // For example lang_jp.txt is saved as lang.jp.txt, and lang_zh.txt as
                    // lang.zh.txt.
                    fileName = fileName.Replace("_", ".");
                }
                else if(fileName == "WebInfo.ini")
                {
                    // GetParent on the viewer path with its trailing separator returns the viewer
                    // folder itself, and its Parent is the destination root. WebInfo.ini therefore
                    // lands beside viewer, for example in WEBPAGE.
                    webPageEditorFolder = GlobalFunctions.AppendDirectorySeparator(Directory.GetParent(webPageEditorFolder).Parent.FullName);
                }

                fileFullPath = webPageEditorFolder + fileName;
            }

            return fileFullPath;
        }

        /// <summary>
        /// Writes the embedded new.page template to filePath without checking whether a file
        /// already exists there.
        /// </summary>
        public static void CreateNewPage(string filePath)
        {
            Assembly webPageAssembly;
            webPageAssembly = Assembly.LoadFrom(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                + Path.DirectorySeparatorChar + WEBPAGE_EDITOR_DLL);

            string resourceName = string.Format(newPagePath, "new.page");

            if (webPageAssembly != null)
            {
                using (Stream resource = webPageAssembly.GetManifestResourceStream(resourceName))
                {
                    byte[] buffer = new byte[resource.Length];
                    resource.Read(buffer, 0, buffer.Length);
                    GlobalFunctions.WriteDataToFile(buffer, filePath);
                }
            }
        }
    }

    /// <summary>
    /// Values returned by LaunchHttpIoServer; PortNumberDuplicated matches the server exit code 1.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        PortNumberDuplicated = 1,
        UnknownError = 2,
        // The editor's own HTTP server (CONPROSYS) could not be started.
        ConprosysHttpServerStartingError = 3,
    }
}
