using System;
using System.ServiceModel;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Server ServerHost Object Utility for creating ServerHost Object
    /// </summary>
    public class ServerHostUtility
    {
        #region -- Private Members --
        
        /// <summary>
        /// Connecting Service Object
        /// </summary>
        private object serviceInstance;

        /// <summary>
        /// NetNamedPipe Address format for Process Communication.
        /// </summary>
        private string serverAddress = string.Empty;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// Server ServerHost Object Utility Constructors
        /// </summary>
        /// <param name="address">NetNamedPipe Address format for Process Communication</param>
        /// <param name="instance">Implementation for ICommService or ISimulatorService.</param>
        public ServerHostUtility(string address, object instance)
        {
            this.serverAddress = address;
            this.serviceInstance = instance;
        }

        #endregion

        #region -- Public Method --

        /// <summary>
        /// Server host object generation.
        /// </summary>
        /// <typeparam name="T">(ICommService or ISimulatorService)</typeparam>
        /// <returns>ServiceHost</returns>
        public ServiceHost CreateServerHost<T>()
        {
            // Passing an instance makes WCF host this one object, so its service class must be
            // marked for single-instance context mode or ServiceHost throws.
            ServiceHost host = new ServiceHost(this.serviceInstance);

            NetNamedPipeBinding Binding = new NetNamedPipeBinding();
            // MaxValue timeouts keep the pipe open indefinitely, so an idle client is never
            // dropped by the host.
            Binding.ReceiveTimeout = TimeSpan.MaxValue;
            Binding.SendTimeout = TimeSpan.MaxValue;
            // Size limits match the client binding; a smaller limit on either side would reject
            // large serialized byte lists.
            Binding.MaxReceivedMessageSize = int.MaxValue;
            Binding.MaxBufferPoolSize = int.MaxValue;
            Binding.MaxBufferSize = int.MaxValue;
            // T must be the service contract interface that serviceInstance implements;
            // serverAddress must be a net.pipe address.
            host.AddServiceEndpoint(typeof(T), Binding, this.serverAddress);
            // The host is returned unopened; the caller must call Open and later Close.
            return host;
        }

        #endregion
    }
}
