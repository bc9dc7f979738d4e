/*
 * Declares adding a device to a read table; deviceCount defaults to 1, ignoreIncreaseBitDevice to
 * false.
 */
using WindLDR.Globals;

namespace WindOINV3.Serialization.UniversalComProtocol
{
    public interface ICommonReadTable
    {
        void AddDeviceToReadTable(DEVICE_STRUCT device, ReadTableSO so, bool isReadOrWrite, uint deviceCount = 1, bool ignoreIncreaseBitDevice = false);
    }
}
