using System;
using System.ServiceModel;
using System.Windows.Forms;
using WindOINV4.WCFNetNamedPipeService;

namespace CommunicationManager.TCE
{
    /// <summary>
    /// The link between WindLDR and the simulator over named pipes: WindLDR serves
    /// IWindLDRServerToSimulator at "net.pipe://localhost/simulatorToWindLDR" and its window handle,
    /// and reaches the simulator's ISimulatorServerToWindLDR at the same prefix and the simulator's
    /// window handle.
    /// </summary>
    public class SimulatorCommunicator
    {
        private const string PIPE_PREFIX = "net.pipe://localhost/simulatorToWindLDR";

        private static SimulatorCommunicator instance;

        private ServiceHost serverHost;
        private ClientProxyUtility<ISimulatorServerToWindLDR> clientProxy;

        private SimulatorCommunicator()
        {
        }

        public static SimulatorCommunicator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SimulatorCommunicator();
                }
                return instance;
            }
        }

        /// <summary>
        /// The window handle of the simulator, or 0 when none is linked.
        /// </summary>
        public int SimulatorHandler { get; private set; }

        /// <summary>
        /// Serves the main form's IWindLDRServerToSimulator to the simulator.
        /// </summary>
        public void InitWCFServer(Form mainForm)
        {
            if (serverHost != null)
            {
                return;
            }
            serverHost = new ServerHostUtility(PIPE_PREFIX + mainForm.Handle.ToString(), mainForm).CreateServerHost<IWindLDRServerToSimulator>();
            serverHost.Open();
        }

        /// <summary>
        /// Links to the simulator whose window handle is given and tells it the simulation of
        /// this WindLDR has started.
        /// </summary>
        public bool InitCommunicator(string simulatorHandle, Form mainForm)
        {
            int handle;
            if (!int.TryParse(simulatorHandle, out handle))
            {
                return false;
            }
            CloseClientProxy();
            SimulatorHandler = handle;
            clientProxy = new ClientProxyUtility<ISimulatorServerToWindLDR>(PIPE_PREFIX + simulatorHandle);
            WindLDRAssociationInit windLDRInfo = new WindLDRAssociationInit();
            windLDRInfo.processID = System.Diagnostics.Process.GetCurrentProcess().Id;
            windLDRInfo.handle = mainForm.Handle.ToInt32();
            clientProxy.CreateClientProxy().WindLDRSimulationStartupComplete(windLDRInfo);
            return true;
        }

        /// <summary>
        /// Asks the simulator to stop the association simulation; false when no simulator is
        /// linked or it cannot be reached.
        /// </summary>
        public bool StopAssociationSimulationFromWindLDR()
        {
            if (clientProxy == null)
            {
                return false;
            }
            try
            {
                clientProxy.CreateClientProxy().StopAssociationSimulationFromWindLDR();
                return true;
            }
            catch (CommunicationException)
            {
                return false;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        public void CloseClientProxy()
        {
            if (clientProxy != null)
            {
                clientProxy.Close();
                clientProxy = null;
            }
            SimulatorHandler = 0;
        }
    }
}
