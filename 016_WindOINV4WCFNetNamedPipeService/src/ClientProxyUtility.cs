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
        /// Created together with the factory by CreateClientProxy and reused by later calls
        /// until it is closed or faulted, so callers share one channel.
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
            // The factory and channel are built on the first call and rebuilt when the channel
            // has been closed or faulted; otherwise the same channel is returned.
            if (factory == null
                || ((ICommunicationObject)channel).State == CommunicationState.Closed
                || ((ICommunicationObject)channel).State == CommunicationState.Faulted)
            {
                if (factory != null)
                {
                    factory.Abort();
                }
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
                // The channel is closed before the factory so the session ends cleanly; a later
                // CreateClientProxy sees the closed channel and builds a new one.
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
