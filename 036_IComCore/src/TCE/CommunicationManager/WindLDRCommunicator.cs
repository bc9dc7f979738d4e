using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Serialization;
using WindOINV4.WCFNetNamedPipeService;
using WINDLDR;

namespace CommunicationManager.TCE
{
    /// <summary>
    /// WindLDR's link with a second WindLDR process that opens a project to import from. The
    /// importing instance serves IWindLDRServerToWindLDR (its main form) at
    /// "net.pipe://localhost/WindLDRToWindLDR" and its process ID, and starts the second one with
    /// "/WLRPID:ID" (invoker FC5AT) and "/SHOW:False"; the second one serves its main form at the
    /// same address and its own process ID, calls CompleteInitializeWindLDR back once it has
    /// started, and then opens the project the first one names (OpenProject).
    /// </summary>
    public class WindLDRCommunicator
    {
        private const string PROCESS_ARGUMENT = "/WLRPID:";
        private const string WINDLDR_TO_WINDLDR_PIPE = "net.pipe://localhost/WindLDRToWindLDR";

        /// <summary>
        /// How long the importing instance waits for the second one to start.
        /// </summary>
        private const int START_TIMEOUT_MILLISECONDS = 120000;

        private static WindLDRCommunicator instance;

        private ServiceHost serverHost;

        private Process windLDRProcess;

        private ClientProxyUtility<IWindLDRServerToWindLDR> clientProxy;

        private volatile bool isWindLDRInitialized;

        /// <summary>
        /// The process ID of the instance that started this one (the second instance only).
        /// </summary>
        private string parentProcessID = string.Empty;

        /// <summary>
        /// How the second instance started.
        /// </summary>
        public enum ResultCode
        {
            Normal,
            PLCSpecError
        }

        private WindLDRCommunicator()
        {
            Result = ResultCode.Normal;
        }

        public static WindLDRCommunicator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new WindLDRCommunicator();
                }
                return instance;
            }
        }

        /// <summary>
        /// How the second instance started; anything but Normal makes it exit.
        /// </summary>
        public ResultCode Result { get; set; }

        /// <summary>
        /// The importing instance: serves the main form to the instance it starts.
        /// </summary>
        public bool InitCommunicator(Form mainForm)
        {
            return OpenServerHost(mainForm);
        }

        /// <summary>
        /// The second instance: reads the process ID of the instance that started it and serves
        /// the main form to it; false when the argument is missing.
        /// </summary>
        public bool InitCommunicatorSub(Form mainForm)
        {
            string processArgument = Environment.GetCommandLineArgs().FirstOrDefault(argument => argument.Trim().StartsWith(PROCESS_ARGUMENT));
            int processID;
            if (processArgument == null || !int.TryParse(processArgument.Trim().Substring(PROCESS_ARGUMENT.Length), out processID))
            {
                return false;
            }
            parentProcessID = processID.ToString();
            return OpenServerHost(mainForm);
        }

        /// <summary>
        /// Starts the second instance and waits until it calls CompleteInitializeWindLDR back; false
        /// when this instance serves nothing, or the second one exits or does not start in time.
        /// </summary>
        public bool StartWindLDR()
        {
            if (serverHost == null)
            {
                return false;
            }
            isWindLDRInitialized = false;
            ProcessStartInfo startInfo = new ProcessStartInfo(Application.ExecutablePath,
                string.Format("{0}{1} /SHOW:False", PROCESS_ARGUMENT, Process.GetCurrentProcess().Id));
            windLDRProcess = Process.Start(startInfo);
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!isWindLDRInitialized && !windLDRProcess.HasExited && stopwatch.ElapsedMilliseconds < START_TIMEOUT_MILLISECONDS)
            {
                // The call back may come through this window's message loop.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            if (!isWindLDRInitialized || windLDRProcess.HasExited)
            {
                return false;
            }
            clientProxy = new ClientProxyUtility<IWindLDRServerToWindLDR>(WINDLDR_TO_WINDLDR_PIPE + windLDRProcess.Id);
            return true;
        }

        /// <summary>
        /// The second instance opens the project (its main form's IWindLDRServerToWindLDR.OpenProject).
        /// </summary>
        public bool OpenProject(string projectFilePath)
        {
            return clientProxy.CreateClientProxy().OpenProject(projectFilePath);
        }

        /// <summary>
        /// The importing instance: the second one has started.
        /// </summary>
        public void CloseProgress()
        {
            isWindLDRInitialized = true;
        }

        /// <summary>
        /// The second instance: tells the instance that started it that it has started.
        /// </summary>
        public void CompleteInitializeWindLDR()
        {
            if (string.IsNullOrEmpty(parentProcessID))
            {
                return;
            }
            ClientProxyUtility<IWindLDRServerToWindLDR> parentProxy = new ClientProxyUtility<IWindLDRServerToWindLDR>(WINDLDR_TO_WINDLDR_PIPE + parentProcessID);
            try
            {
                parentProxy.CreateClientProxy().CompleteInitializeWindLDR();
            }
            finally
            {
                parentProxy.Close();
            }
        }

        public void PassFocus(IntPtr hWnd)
        {
            clientProxy.CreateClientProxy().PassFocus(hWnd);
        }

        public bool IsFBD()
        {
            return clientProxy.CreateClientProxy().IsFBD();
        }

        public bool IsPartProtect()
        {
            return clientProxy.CreateClientProxy().IsPartProtect();
        }

        public List<ProgramInfo> GetProgramInfo()
        {
            return clientProxy.CreateClientProxy().GetProgramInfo();
        }

        /// <summary>
        /// Replaces the rungs of ladder with the main program of the second instance, which it
        /// writes to a .main file beside its project; the file is removed after reading.
        /// </summary>
        public bool ImportMainProgramForLadder(ILadder ladder, ISymbolTable symbolTable)
        {
            string mainFilePath = clientProxy.CreateClientProxy().WriteMainProgram();
            try
            {
                using (FileStream fileStream = new FileStream(mainFilePath, FileMode.Open, FileAccess.Read))
                {
                    // The same file version WriteMainProgram writes with.
                    return new LadderProgramSerializer(90300).ReadLadderProgram(fileStream, ref ladder, ref symbolTable, true);
                }
            }
            finally
            {
                File.Delete(mainFilePath);
            }
        }

        /// <summary>
        /// Closes the second instance, if it runs.
        /// </summary>
        public void ExitWindLDR()
        {
            if (windLDRProcess == null)
            {
                return;
            }
            try
            {
                if (clientProxy != null && !windLDRProcess.HasExited)
                {
                    clientProxy.CreateClientProxy().ExitWindLDR();
                }
            }
            catch (CommunicationException)
            {
                // The second instance has gone already.
            }
            windLDRProcess.Dispose();
            windLDRProcess = null;
        }

        public void CloseClientProxy()
        {
            if (clientProxy != null)
            {
                clientProxy.Close();
                clientProxy = null;
            }
        }

        private bool OpenServerHost(Form mainForm)
        {
            if (serverHost == null && mainForm is IWindLDRServerToWindLDR)
            {
                try
                {
                    serverHost = new ServerHostUtility(WINDLDR_TO_WINDLDR_PIPE + Process.GetCurrentProcess().Id, mainForm).CreateServerHost<IWindLDRServerToWindLDR>();
                    serverHost.Open();
                }
                catch (CommunicationException)
                {
                    serverHost = null;
                }
            }
            return serverHost != null;
        }
    }
}
