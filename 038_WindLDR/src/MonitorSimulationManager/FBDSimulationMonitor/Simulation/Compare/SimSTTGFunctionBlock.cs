using FunctionBlock = FBCommonInterfaces.IFunctionBlock;
using OploadOnline = WindLDR.DataClasses.Online;
using SimulationParameter = WindLDR.MonitorSimulationManager.Simulation.Parameter;
using SimulationPLC = WindLDR.MonitorSimulationManager.Simulation.SimPLC;


namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Compare
{
    /// <summary>
    /// To execute the simulation of the STTG function block.
    /// </summary>
    public class SimSTTGFunctionBlock : WindLDR.MonitorSimulationManager.Simulation.InstructionImpl
    {
        /// <summary>
        /// To store the current state.
        /// </summary>
        bool curState = false;

        /// <summary>
        /// To initialize the object.
        /// </summary>
        /// <param name="a_Parameter">simulation parameter</param>
        public SimSTTGFunctionBlock(SimulationParameter a_Parameter, FunctionBlock block)
            : base(a_Parameter)
        {
            functionBlock = block;
        }

        /// <summary>
        /// This method performs the  hystersis binary.
        /// </summary>
        /// <param name="state">current state</param>
        /// <param name="onThreshold">onvalue</param>
        /// <param name="offThreshold">offvalue</param>
        /// <param name="value">comparision value</param>
        /// <returns>returns true if the valve comparision us true</returns>
        bool HysteresisCompare(bool state, long onThreshold, long offThreshold, long value)
        {
            bool retValue = state;
            // Unlike the counter version, the threshold tests here are strict: the state turns on
            // only above on and off at or below off, and equal thresholds use the band test.
            if (onThreshold > offThreshold)
            {
                if (value > onThreshold)
                {
                    retValue = true;
                }
                else if (value <= offThreshold)
                {
                    retValue = false;
                }
            }
            else
            {
                // In this band case the result is on only for on up to but not including off, so
                // equal thresholds always give off.
                if (onThreshold <= value && value < offThreshold)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            return retValue;
        }
    }
}
