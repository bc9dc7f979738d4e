using System;
using TCE.ICore.Interfaces;

namespace TCE.ICore.EvtArgs
{
    /// <summary>
    /// A device that changed, or a device that replaced another.
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(IDevice device)
        {
            ChangedDevice = device;
        }

        public DeviceEventArgs(IDevice newDevice, IDevice oldDevice)
            : this(newDevice)
        {
            OldDevice = oldDevice;
        }

        public IDevice ChangedDevice { get; private set; }

        public IDevice OldDevice { get; private set; }
    }
}
