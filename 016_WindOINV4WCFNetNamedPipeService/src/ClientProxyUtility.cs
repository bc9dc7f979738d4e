using System;
using System.ServiceModel;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Client Proxy Utility for communication via NetNamedPipe
    /// </summary>
    public class ClientProxyUtility<T>
    {   
        #region -- Private Member --
        //Channel
        private ChannelFactory<T> factory;
        /// <summary>
        /// Created together with the factory on the first CreateClientProxy call and reused by
        /// every later call, so callers all share one channel.
        /// </summary>
        private T channel;
        /// <summary>
        /// Address for connection 
        /// </summary>
        private EndpointAddress endAddress;
        #endregion
        
        #region -- Constructor --

        public ClientProxyUtility(string serviceAddress)
        {
            endAddress = new EndpointAddress(serviceAddress);
        }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// Client Proxy (Channel) Create
        /// </summary>
        /// <typeparam name="T">(ICommService or ISimulatorService)</typeparam>
        /// <returns>T</returns>
        public T CreateClientProxy()
        {
            // Only the first call builds the factory and channel; later calls return the same
            // channel even if it has been closed or faulted.
            if (factory == null)
            {
                NetNamedPipeBinding Binding = new NetNamedPipeBinding();
                // Client waits up to 24 hours per call; the host side uses TimeSpan.MaxValue
                // instead.
                Binding.ReceiveTimeout = new TimeSpan(24, 0, 0);
                Binding.SendTimeout = new TimeSpan(24, 0, 0);
                // int.MaxValue on all three limits lets large project and monitor byte lists pass
                // without hitting the binding's default size limit.
                Binding.MaxReceivedMessageSize = int.MaxValue;
                Binding.MaxBufferPoolSize = int.MaxValue;
                Binding.MaxBufferSize = int.MaxValue;
                factory = new ChannelFactory<T>(Binding, endAddress);
                channel = factory.CreateChannel();
            }

            return channel;
        }

        /// <summary>
        /// Client Proxy (Channel) Close
        /// </summary>
        public void Close()
        {
            try
            {
                // The channel is closed before the factory so the session ends cleanly; factory is
                // left non-null, so a later CreateClientProxy still returns this closed channel.
                if (factory != null)
                {
                    ((IClientChannel)channel).Close();
                    factory.Close();
                    factory.Abort();
                }
            }
            catch
            {
                // Close throws when the channel is faulted; Dispose and Abort then release it
                // without a graceful close.
                if (factory != null)
                {
                    ((IClientChannel)channel).Dispose();
                    factory.Abort();
                }
            }
        }

        #endregion
    }
}
