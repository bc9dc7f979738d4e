// Stand-in for the panel's USB driver (a device): the USB device API the USB sessions talk
// through. It is the panel command set of DeviceAPI on a port that PortManager never opens for
// USB, so every command fails as with no panel attached. Compiled into the main assembly
// (WindLDR.csproj), since it builds on DeviceAPI.
using WindOINV3.DeviceCommunication;

namespace WindOINV3.Business.Device.USBDeviceCommunication
{
    public class USBDeviceAPI : DeviceAPI
    {
    }
}
