using System.Collections.Generic;

namespace WindOINV3.DeviceCommunication
{
    /// <summary>
    /// A link to a panel (Ethernet maintenance port, the simulator's TCP port): reads and writes
    /// bytes with a timeout and is closed with DeInitialize.
    /// </summary>
    public abstract class Port
    {
        /// <summary>
        /// Reads nNumberOfBytesToRead bytes into CommBuffer; dwTotalBytesToRcv is the size of the
        /// whole reply the read is part of.
        /// </summary>
        public abstract bool ReadBytes(List<byte> CommBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, ulong ulUserTimeout, uint dwTotalBytesToRcv);

        public abstract bool WriteBytes(List<byte> CommBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, ulong ulUserTimeout, OVERLAPPED lpOverlapped);

        public abstract bool DeInitialize();

        public virtual void SetFlag(byte byFlag) { }
    }
}
