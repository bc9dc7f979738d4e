/*
 * Starts a WindLDR-type named-pipe WCF server, then launches WINDLDR.exe from a WINDLDR folder
 * beside this assembly with the given arguments. One shared, lazily created launcher also holds a
 * settable client proxy.
 */
using System.Reflection;
using System.Diagnostics;
using System.ServiceModel;
using System.IO;
using WindOINV3.DeviceCommunication;
using WindOINV4.WCFNetNamedPipeService;
namespace WindOINV4.WindLDRManager
{
    public class WindLDRLauncher
    {
        private ClientProxyUtility<IWindLDRServerToNV> clientProxy;
        public  ClientProxyUtility<IWindLDRServerToNV> ClientProxy
        {
            get { return clientProxy; }
            set { clientProxy = value; }
        }
        /// <summary>
        /// Created on the first read of Instance and reused afterwards.
        /// </summary>
        private static WindLDRLauncher instance;
        public static WindLDRLauncher Instance
        {
            get
            {
                if (instance == null)
                    instance = new WindLDRLauncher();
                return instance;
            }
        }
        /// <summary>
        /// The instance parameter hides the static field of the same name; it is passed to the pipe
        /// server, not the singleton.
        /// </summary>
        public void StartWindLDR(string handle, object instance, string startingParam)
        {
            WCFPipeServerManager.Default.StartWCFPipeServer(handle, instance, WCFPipeServerManager.ServerType.WindLDR);
            // Disposing the Process object frees only its handle; the started program keeps
            // running because nothing waits for it.
            using (Process cmd = new Process())
            {
                // If this assembly lives in folder D, the path becomes D/WINDLDR/WINDLDR.exe,
                // using the platform separator.
                cmd.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "WINDLDR" + Path.DirectorySeparatorChar + "WINDLDR.exe";
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.Arguments = startingParam;
                cmd.Start();
            }
        }
    }
}
