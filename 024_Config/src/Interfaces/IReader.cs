/*
 * Declares a reader with a config file path and a readable-device list, which fills a device
 * dictionary and returns display data.
 */
using System.Collections.Generic;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;

namespace Config.Interfaces
{
    public interface IReader
    {
        string ConfigFile { get; set; }
        List<string> ReadableDeviceProps { get; }

        void Read(Dictionary<string, IDeviceProperty> DeviceProps);
        Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData();
    }
}
