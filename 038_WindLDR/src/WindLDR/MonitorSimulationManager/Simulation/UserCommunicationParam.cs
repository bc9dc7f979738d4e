/*
 * Holds the settings of one user-communication instruction for the simulator: the port it runs on,
 * the byte script in Data that SimTransmit expands into transmit data, and the block check options
 * that choose and position the check. Each property stores and returns its value with no checks.
 */
using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class UserCommunicationParam
    {
        private int portNo;
        private int dataBytes;
        private int noDataBlocks;
        /// <summary>
        /// Used only when bccModbus is false. True selects an additive sum and false selects an XOR
        /// of the covered bytes.
        /// </summary>
        private bool bccAdd;
        /// <summary>
        /// Position, counted from 1, of the first queued byte covered by the check; SimTransmit
        /// uses BccStart - 1 as an index.
        /// </summary>
        private int bccStart;
        /// <summary>
        /// When true, SimTransmit computes a Modbus check: an LRC if bccTwocomp is set, a CRC-16
        /// otherwise.
        /// </summary>
        private bool bccModbus;
        /// <summary>
        /// With bccModbus false and bccAdd true, it also negates the sum in two's complement.
        /// </summary>
        private bool bccTwocomp;
        /// <summary>
        /// Starts as an empty list; the setter replaces it.
        /// </summary>
        private List<byte> data = new List<byte>();

        public int PortNo
        {
            get
            {
                return portNo;
            }
            set
            {
                portNo = value;
            }
        }
        public int DataBytes
        {
            get
            {
                return dataBytes;
            }
            set
            {
                dataBytes = value;
            }
        }
        public int NoDataBlocks
        {
            get
            {
                return noDataBlocks;
            }
            set
            {
                noDataBlocks = value;
            }
        }
        public List<byte> Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        public bool BccAdd
        {
            get
            {
                return bccAdd;
            }
            set
            {
                bccAdd = value;
            }
        }
        public int BccStart
        {
            get
            {
                return bccStart;
            }
            set
            {
                bccStart = value;
            }
        }
        public bool BccModbus
        {
            get
            {
                return bccModbus;
            }
            set
            {
                bccModbus = value;
            }
        }
        public bool BccTwocomp
        {
            get
            {
                return bccTwocomp;
            }
            set
            {
                bccTwocomp = value;
            }
        }
    }
}
