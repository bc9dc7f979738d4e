/*
 * Records which device connectors a wire connector is linked to, as a list of "address;connector"
 * strings that can be appended to, cleared and read back.
 */
using System;
using System.Collections.Generic;

namespace FBDDataClasses.BasicDrawing.Wire
{
    [Serializable]
    public class ConnectorCloneInfo
    {
        private List<string> mapConnectedDeviceAddressAndConnector = new List<string>();

        public ConnectorCloneInfo()
        {

        }
        public void AddConnectorWireInfo(string deviceAddress, int connectorNumber)
        {
            // Address and number are joined with a semicolon, so address "D5" and connector 2 are
            // stored as "D5;2".
            mapConnectedDeviceAddressAndConnector.Add(deviceAddress + ";" + connectorNumber.ToString());
        }
        public void ClearDeviceAddressConnectorInfoList()
        {
            mapConnectedDeviceAddressAndConnector.Clear();
        }
        public List<string> ListConnectedDeviceAddressAndConnector
        {
            get
            {
                return mapConnectedDeviceAddressAndConnector;
            }
        }
    }
}
