/*
 * Drives LADSimulationManager, built from a Ladder whose PLC type is FC5A_D16R, through a start
 * and a stop. While running, M8000 reads true and the status reports Run; after StopPLC, M8000
 * reads false and the status reports Idle. A bit written to one input is read back without
 * changing its neighbour.
 */
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager;
using Xunit;

namespace WindLDR.Tests
{
    // The simulator's Run and Stop commands (5002/5003 in simulation mode) reach LADSimulationManager,
    // which MonitorSimulationMgr builds for a ladder program; the PLC type is set as the program sets it.
    public class SimulationTests
    {
        [Fact]
        public void SimulatedPLC_RunsAndStops_AndKeepsAWrittenInput()
        {
            // The global PLC type is set first, and the ladder takes its PLC from that global.
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_D16R;
            var ladder = new Ladder();
            ladder.SetPlc(GlobalFunctions.PLCType);
            var simulation = new global::MonitorSimulationManager.Simulation.LADSimulationManager(ladder, -1);
            var status = new PLCStatusData();

            Assert.True(simulation.StartPLC());
            Assert.True(simulation.ReadOneBitOperand(new MonitorOperand("M8000")));
            simulation.ReadPLCStatusData(status, false, null);
            // ReadPLCStatusData fills the passed status object; PreviousRunStopState holds the
            // state as a byte.
            Assert.Equal((byte)EnumPLCState.Run, status.PreviousRunStopState);

            simulation.WriteOneBitOperand(new MonitorOperand("I0001"), true);
            Assert.True(simulation.ReadOneBitOperand(new MonitorOperand("I0001")));
            // Writing I0001 leaves I0002 false, so a write sets only its own bit.
            Assert.False(simulation.ReadOneBitOperand(new MonitorOperand("I0002")));

            simulation.StopPLC();
            Assert.False(simulation.ReadOneBitOperand(new MonitorOperand("M8000")));
            simulation.ReadPLCStatusData(status, false, null);
            // A stopped simulation reports Idle, not a separate stop state.
            Assert.Equal((byte)EnumPLCState.Idle, status.PreviousRunStopState);
        }
    }
}
