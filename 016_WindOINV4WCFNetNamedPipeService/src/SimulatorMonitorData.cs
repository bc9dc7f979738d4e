/*
 * Bundles screen monitors, real-time base screen numbers, base screens and communication settings
 * as one protobuf contract that GetMonitorData can send as bytes via WCFSerialization.
 */
using ProtoBuf;
using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Data class to exchange simulator screen and monitoring information.
    /// </summary>
    [ProtoContract]
    public class SimulatorMonitorData
    {
        [ProtoMember(1)]
        public Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>> BaseScreenMonitorCDCList { get; set; }
        [ProtoMember(2)]
        public Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>> PopUpScreenMonitorCDCList { get; set; }
        [ProtoMember(3)]
        public List<int> RealTimeBaseScreenNoList { get; set; }
        /// <summary>
        /// Tag 5 is declared before tag 4; only the numbers, not the source order, fix the wire
        /// layout.
        /// </summary>
        [ProtoMember(5)]
        public SimulatorCommunicationCDC SimulatorCommunicationCDC { get; set; }

        [ProtoMember(4)]
        public List<SimulatorScreen> BaseScreens { get; set; }

        /// <summary>
        /// Every member starts non-null, and because protobuf writes nothing for an empty
        /// collection, a receiver gets these empty defaults rather than null.
        /// </summary>
        public SimulatorMonitorData()
        {
            this.BaseScreenMonitorCDCList = new Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>();
            this.PopUpScreenMonitorCDCList = new Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>();
            this.RealTimeBaseScreenNoList = new List<int>();
            this.SimulatorCommunicationCDC = new SimulatorCommunicationCDC();
            this.BaseScreens = new List<SimulatorScreen>();
        }
    }
}
