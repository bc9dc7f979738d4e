/*
 * Network connection settings held as UInt16 values and bool lists: a setting type and IP address
 * settings, then groups for the maintenance-server, server, client and mixed client-server
 * connections. Each group pairs a list of per-address use flags with a list of IP address
 * settings. The server and client groups each have a single mode value, the mixed group's mode is
 * a list, and the maintenance-server group has no mode.
 */
using System;
using System.Collections.Generic;

namespace CommonInterfaces
{
    public interface INetworkConnectionSettingData
    {
        UInt16 NetworkSettingType { get; set; }
        List<UInt16> NetIPAddressSettings { get; set; }

        List<bool> IsIPAddressUsedForMaintenanceServerConnection { get; set; }
        List<UInt16> MaintenanceServerIPAddressSettigns { get; set; }
        UInt16 ServerCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForServerConnection { get; set; }
        List<UInt16> ServerConnectionIPAddressSettigns { get; set; }
        UInt16 ClientCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForClientConnection { get; set; }
        List<UInt16> ClientConnectionIPAddressSettigns { get; set; }
        List<UInt16> ClientServerMixedCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForClientServerMixedConnection { get; set; }
        List<UInt16> ClientServerMixedConnectionIPAddressSettigns { get; set; }
    }
}
