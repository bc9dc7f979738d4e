/*
 * Holds a network connection configuration as plain values: a setting type, one communication mode
 * each for the server and client settings, a list of modes for the client-server mixed setting,
 * and list pairs of per-address use flags and address values. Every property reads and writes its
 * backing field directly, so a getter hands out the stored list itself and changes made through it
 * are seen by every holder of this object. The constructor zeroes the single modes and creates
 * every list empty, with capacities that allow four address values per use flag in each flag and
 * address pair.
 */
using System.Collections.Generic;

namespace MonitorSimulationManager
{
    public class NetworkConnectionSettingData : CommonInterfaces.INetworkConnectionSettingData
    {
        ushort networkSettingType;
        /// <summary>
        /// Holds address values with no companion flag list, unlike the maintenance, server, client
        /// and mixed address lists.
        /// </summary>
        List<ushort> netIPAddressSettings;
        List<ushort> maintenanceServerIPAddressSettigns;

        ushort serverCommunicationMode;

        /// <summary>
        /// Each flag list here sits beside an address list that the constructor sizes at four
        /// values per flag, and nothing in this class keeps the two lengths in step.
        /// </summary>
        List<bool> isIPAddressUsedForServerConnection;
        List<bool> isIPAddressUsedForMaintenanceServerConnection;
        List<ushort> serverConnectionIPAddressSettigns;

        ushort clientCommunicationMode;

        List<bool> isIPAddressUsedForClientConnection;
        List<ushort> clientConnectionIPAddressSettigns;

        /// <summary>
        /// Unlike the single server and client mode values, the mixed setting keeps a list of
        /// modes, created with the same capacity of 3 as its flag list.
        /// </summary>
        List<ushort> clientServerMixedCommunicationMode;

        List<bool> isIPAddressUsedForClientServerMixedConnection;
        List<ushort> clientServerMixedConnectionIPAddressSettigns;

        public ushort NetworkSettingType
        {
            get { return networkSettingType; }
            set { networkSettingType = value;}
        }
        /// <summary>
        /// The getter returns the stored list itself. The setter stores whatever list it is given,
        /// null included, and replaces the object, so a list fetched earlier no longer reflects the
        /// setting. The other list properties behave the same way.
        /// </summary>
        public List<ushort> NetIPAddressSettings
        {
            get { return netIPAddressSettings; }
            set { netIPAddressSettings = value; }
        }
        public List<ushort> MaintenanceServerIPAddressSettigns
        {
            get { return maintenanceServerIPAddressSettigns; }
            set { maintenanceServerIPAddressSettigns = value; }
        }

        public ushort ServerCommunicationMode
        {
            get { return serverCommunicationMode; }
            set { serverCommunicationMode = value; }
        }

        public List<bool> IsIPAddressUsedForServerConnection
        {
            get { return isIPAddressUsedForServerConnection; }
            set { isIPAddressUsedForServerConnection = value; }
        }
        public List<bool> IsIPAddressUsedForMaintenanceServerConnection
        {
            get { return isIPAddressUsedForMaintenanceServerConnection; }
            set { isIPAddressUsedForMaintenanceServerConnection = value; }
        }
        public List<ushort> ServerConnectionIPAddressSettigns
        {
            get { return serverConnectionIPAddressSettigns; }
            set { serverConnectionIPAddressSettigns = value; }
        }


        public ushort ClientCommunicationMode
        {
            get { return clientCommunicationMode; }
            set { clientCommunicationMode = value; }
        }

        public List<bool> IsIPAddressUsedForClientConnection
        {
            get { return isIPAddressUsedForClientConnection; }
            set { isIPAddressUsedForClientConnection = value; }
        }
        public List<ushort> ClientConnectionIPAddressSettigns
        {
            get { return clientConnectionIPAddressSettigns; }
            set { clientConnectionIPAddressSettigns = value; }
        }

        public List<ushort> ClientServerMixedCommunicationMode
        {
            get { return clientServerMixedCommunicationMode; }
            set { clientServerMixedCommunicationMode = value; }
        }

        public List<bool> IsIPAddressUsedForClientServerMixedConnection
        {
            get { return isIPAddressUsedForClientServerMixedConnection; }
            set { isIPAddressUsedForClientServerMixedConnection = value; }
        }
        public List<ushort> ClientServerMixedConnectionIPAddressSettigns
        {
            get { return clientServerMixedConnectionIPAddressSettigns; }
            set { clientServerMixedConnectionIPAddressSettigns = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkConnectionSettingData()
        {
            networkSettingType = 0;
            // A capacity argument only preallocates storage, so every list here starts with Count
            // 0. Indexing one before items are added throws ArgumentOutOfRangeException.
            netIPAddressSettings = new List<ushort>(20);//Variable Server IP - Initialize 20

            //Maintenance Server Setting
            isIPAddressUsedForMaintenanceServerConnection = new List<bool>(3);

            //MaintenanceServerIPAddressSettigns 
            maintenanceServerIPAddressSettigns = new List<ushort>(12);

            //Server Setting
            serverCommunicationMode = 0;
            //Use IP Address - 8
            isIPAddressUsedForServerConnection = new List<bool>(8);
            //IP Address Settings (8x4 = 32).
            serverConnectionIPAddressSettigns = new List<ushort>(32);

            //Client Setting
            clientCommunicationMode = 0;
            //Use IP Address - 3
            isIPAddressUsedForClientConnection = new List<bool>(3);
            //IP Address Settings (3x4 = 12).
            clientConnectionIPAddressSettigns = new List<ushort>(12);

            //Client-Server Mixed Setting
            clientServerMixedCommunicationMode = new List<ushort>(3);

            //Use IP Address - 3
            isIPAddressUsedForClientServerMixedConnection = new List<bool>(3);

            //IP Address Settings (3x4 = 12).
            clientServerMixedConnectionIPAddressSettigns = new List<ushort>(12);
        }
    }
}
