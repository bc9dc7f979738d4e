using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The remote Bluetooth devices a Bluetooth communication cartridge switches between (the
    /// "switching by remote Bluetooth device" setting), one list a cartridge port (0-origin);
    /// each device is given by its address.
    /// </summary>
    public class RemoteBluetoothDeviceList
    {
        private readonly List<string>[] deviceLists = new List<string>[FAS_FC6A.BluetoothPortCount];

        public RemoteBluetoothDeviceList()
        {
            for (int i = 0; i < deviceLists.Length; i++)
            {
                deviceLists[i] = new List<string>();
            }
        }

        /// <summary>
        /// The devices of the cartridge port; the list itself, so changes to it are kept.
        /// </summary>
        public List<string> GetRemoteBluetoothDeviceList(int port)
        {
            return deviceLists[port];
        }
    }
}
