/*
 * Groups a project file's device list, settings, scripts and a font value as a protobuf contract
 * that GetNVProjectData can send as bytes.
 */
using ProtoBuf;
using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV4.WCFNetNamedPipeService
{
    /// <summary>
    /// Data class to exchange project file (*.nsp) information.
    /// </summary>
    [ProtoContract]
    public class SimulatorProjectInfo
    {
        [ProtoMember(1)]
        public List<SimulatorTCEDevice> SimulatorDeviceList { get; set; }
        [ProtoMember(2)]
        public SimulatorProjectCDC SimulatorProjectSettingCDC { get; set; }
        /// <summary>
        /// SortedList keeps scripts ordered by their int key, and a duplicate key throws on Add.
        /// </summary>
        [ProtoMember(3)]
        public SortedList<int, SimulatorScript> SimulatorScriptList { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays 0 unless assigned.
        /// </summary>
        [ProtoMember(4)]
        public uint DwFontInformation { get; set; }

        public SimulatorProjectInfo()
        {
            this.SimulatorDeviceList = new List<SimulatorTCEDevice>();
            this.SimulatorProjectSettingCDC = new SimulatorProjectCDC();
            this.SimulatorScriptList = new SortedList<int, SimulatorScript>();
        }
    }
}
