/*
 * Keeps one lazily created instance that manages three named-pipe service hosts, one slot per
 * ServerType. StartWCFPipeServer turns the type into a slot index and builds the address from
 * ServerName at that index followed by hwnd. It then creates and opens a host for the matching
 * contract and marks the slot started, so later starts for that slot do nothing.
 * CloseWCFPipeServer aborts the slot's host and clears the flag, which allows a fresh start.
 * Exceptions are logged, not thrown.
 */
using System;
using System.ServiceModel;
using WindOINV4.WCFNetNamedPipeService;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// WCF Pipe Server Manager
    /// </summary>
    public class WCFPipeServerManager
    {
        #region Members
        /// <summary>
        /// Indexes 0 to 2 match the numeric ServerType values and the order of ServerName.
        /// </summary>
        public ServiceHost[] ServiceHostList;
        /// <summary>
        /// Set to true once the create call returns, whether or not the host opened, because
        /// CreateAndOpenServerHost logs its own failures.
        /// </summary>
        public bool[] IsWCFServerStarting;

        private static WCFPipeServerManager instance = null;
        public static readonly string[] ServerName = new string[]{"net.pipe://localhost/simulator",
                                                                "net.pipe://localhost/NVToWindLDR",
                                                                "net.pipe://localhost/simulatorToWindLDR"};
        #endregion

        #region Properties
        /// <summary>
        /// The first access creates the instance and both three-element arrays, so they are
        /// non-null from then on.
        /// </summary>
        public static WCFPipeServerManager Default
        {
            get
            {
                if (instance == null)
                {

                    instance = new WCFPipeServerManager();
                    instance.ServiceHostList = new ServiceHost[3];
                    instance.IsWCFServerStarting = new bool[3];

                }
                return instance;
            }
        }

        /// <summary>
        /// The numeric values 0, 1 and 2 are used directly as array indexes by
        /// GetIndexByServerType.
        /// </summary>
        public enum ServerType
        {
            Simulator,
            WindLDR,
            SimulatorToWindLDR,
            // Other names the main window gives the same hosts: the simulator's host (closed with
            // the simulator processes at exit) and the WindLDR host (closed before WindLDR ends).
            WNVInterface = Simulator,
            MessageService = Simulator,
            TerminateWindLDRService = WindLDR
        }
        #endregion

        #region Publics
        public void StartWCFPipeServer(string hwnd, object instance, ServerType type)
        {
            try
            {
                int index = GetIndexByServerType(type);
                if (IsWCFServerStarting != null && !IsWCFServerStarting[index])
                {
                    // Each alias has the same value as its primary name, so for example
                    // MessageService also passes this test and uses slot 0.
                    if (type == ServerType.Simulator)
                    {
                        CreateAndOpenServerHost<ISimulatorServerToClient>(hwnd, instance, index);
                    }
                    else if (type == ServerType.WindLDR)
                    {
                        CreateAndOpenServerHost<INVServerToWindLDR>(hwnd, instance, index);
                    }
                    else if (type == ServerType.SimulatorToWindLDR)
                    {
                        CreateAndOpenServerHost<ISimulatorServerToWindLDR>(hwnd, instance, index);
                    }
                    IsWCFServerStarting[index] = true;

                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// ServerHostUtility builds a host for contract T at the combined address, and Open starts
        /// it listening. If Open throws, the error is logged and the slot keeps the unopened host.
        /// </summary>
        private void CreateAndOpenServerHost<T>(string hwnd, object instance, int serverIndex)
        {
            try
            {
                if (ServiceHostList != null)
                {
                    WindOINV4.WCFNetNamedPipeService.ServerHostUtility svrHostUtil = new ServerHostUtility(ServerName[serverIndex] + hwnd, instance);
                    ServiceHostList[serverIndex] = svrHostUtil.CreateServerHost<T>();
                    ServiceHostList[serverIndex].Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Aborts the host, unless it is already closing or closed, instead of closing it
        /// gracefully. The started flag is cleared either way, so the next start creates a new
        /// host.
        /// </summary>
        public void CloseWCFPipeServer(ServerType type)
        {
            try
            {
                int index = GetIndexByServerType(type);
                if (ServiceHostList != null && ServiceHostList.Length > 1
                    && ServiceHostList[index] != null)
                {

                    if (ServiceHostList[index].State != CommunicationState.Closing
                        && ServiceHostList[index].State != CommunicationState.Closed)
                    {
                        ServiceHostList[index].Abort();
                    }
                }
                if (IsWCFServerStarting != null)
                {
                    IsWCFServerStarting[GetIndexByServerType(type)] = false;
                }

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private int GetIndexByServerType(ServerType type)
        {
            // Converting the enum gives its underlying value; for example, SimulatorToWindLDR
            // gives 2.
            return Convert.ToInt16(type);
        }
        #endregion
    }
}
